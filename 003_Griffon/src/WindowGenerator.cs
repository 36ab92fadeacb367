/*
 * A WaitUIControl subclass that loads one window or resource prefab asynchronously, instantiates
 * it hidden, passes it to a callback and then destroys itself. Awake hooks OnReady so that, once
 * the base wait ends, CreateWindow runs if WindowIndex is set, and otherwise CreateResource runs
 * if ResourceID is set. Every live generator is kept in the static m_createList, which
 * FindGenerator searches so a caller can join a load already under way instead of starting
 * another. The index or ID, CreateUIParent and the actions have to be set right after
 * AddComponent, because OnReady fires at least one frame later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.NewResources;
using UnityEngine;

using System.Linq;

/// <summary>
/// WindowとResourceの生成クラス
/// （読み込みが完了するまで待つ機能）
/// </summary>
public class WindowGenerator : WaitUIControl
{
	/// <summary>
	/// WindowGenerator一覧の取得
	/// </summary>
	private static List<WindowGenerator>	m_createList	= new List<WindowGenerator>();

	/// <summary>
	/// window生成後に呼ばれるアクション
	/// </summary>
	public System.Action<WindowBase>		CreateAction;
	/// <summary>
	/// リソース生成後に呼ばれるアクション
	/// </summary>
	public System.Action<GameObject>		CreateActionResource;

	/// <summary>
	/// このUIを生成するオブジェクト
	/// </summary>
	public GameObject	CreateUIParent	= null;

	/// <summary>
	/// ロード完了の通知
	/// </summary>
	private ResourcesManager.LoadNotification	loadNotification	= new ResourcesManager.LoadNotification();

	/// <summary>
	/// 生成するWindow
	/// </summary>
	public Window.WindowIndex?					WindowIndex
	{
		get;
		set;
	}
	
	/// <summary>
	/// 生成するResource
	/// </summary>
	public ResourceID?							ResourceID
	{
		get;
		set;
	}

	/// <summary>
	/// ジェネレーターの取得
	/// </summary>
	public static WindowGenerator FindGenerator( Window.WindowIndex? index )
	{
		// Returns the first generator whose WindowIndex equals index. With null, any generator
		// with no WindowIndex matches, such as one made for a resource.
		return m_createList.FirstOrDefault( x => x.WindowIndex == index );
	}
	/// <summary>
	/// ジェネレーターを取得する
	/// </summary>
	/// <param name="resource_id">生成するResourceのID</param>
	public static WindowGenerator FindGenerator( ResourceID? resource_id )
	{
		// Likewise, a null resource_id matches generators made for windows, because their
		// ResourceID is null.
		return m_createList.FirstOrDefault( x => x.ResourceID == resource_id );
	}

	/// <summary>
	/// ジェネレーターを削除する
	/// </summary>
	/// <param name="index">windowのインデックス</param>
	public static void DeleteGenerator( Window.WindowIndex? index )
	{
		var generator = FindGenerator( index );
		if ( generator == null ) return;

		// DestroyThis disables and destroys the component, and OnDestroy then removes it from
		// m_createList.
		generator.DestroyThis();
	}

	/// <summary>
	/// Awake
	/// </summary>
	public override void Awake()
	{
		// The handler is added before base.Awake starts the wait coroutine that later invokes
		// OnReady.
		OnReady +=
			( WaitUIControl obj ) =>
			{
				// WindowIndex is checked first, so it wins when both are set.
				if ( WindowIndex.HasValue )
				{
					StartCoroutine( CreateWindow() );
				}
				else if ( ResourceID.HasValue )
				{
					StartCoroutine( CreateResource() );
				}
			};
		// Auto delete is off because each create coroutine calls DestroyThis itself after its
		// callback.
		isAutoDelete = false;

		// リストに追加
		m_createList.Add( this );

		// base.Awake adds this to the shared wait list and starts the wait, which may open the
		// wait window.
		base.Awake();
	}
	public override void OnDestroy()
	{
		// Clears the load callback and both create actions so they hold no references once the
		// component is gone.
		loadNotification.OnResult = null;
		CreateAction = null;
		CreateActionResource = null;

		// リストから削除
		m_createList.Remove( this );

		base.OnDestroy();
	}

	/// <summary>
	/// 生成する
	/// </summary>
	/// <param name="prefab">生成元</param>
	GameObject _Create( GameObject prefab )
	{
		// Naming the copy after the prefab drops the "(Clone)" suffix that Instantiate adds.
		var createUI = ( GameObject )UnityEngine.Object.Instantiate( prefab );
		createUI.name = prefab.name;

		// 親を指定する
		if ( CreateUIParent != null )
		{
			// Assigning transform.parent keeps the world transform, so the prefab's local values
			// are copied back right after.
			createUI.transform.parent = CreateUIParent.transform;
		}

		// プレハブの状態を反映
		createUI.transform.localScale = prefab.transform.localScale;
		createUI.transform.localPosition = prefab.transform.localPosition;
		createUI.transform.localRotation = prefab.transform.localRotation;

		// 読み込んだ状態に戻す
		createUI.SetActive( false );

		return createUI;
	}

	/// <summary>
	/// ウィンドウの生成処理
	/// </summary>
	IEnumerator CreateWindow()
	{
		// The load callback captures these locals, and the loop below polls the flag it sets.
		bool isLoaded = false;
		GameObject prefab = null;
		loadNotification.OnResult = ( object obj ) =>
		{
			prefab = obj as GameObject;
			isLoaded = true;
		};

		// ロードをする
		ResourcesManager.GetInstance().DataLoad( WindowIndex.Value, loadNotification );

		// ロードの完了まで待機
		while ( !isLoaded )
		{
			// Polls once per frame until the loader has called OnResult.
			yield return null;
		}

		// A failed load, or a result that is not a GameObject, is null here. It is logged, no
		// callback runs, and the generator still destroys itself.
		if ( prefab == null )
		{
			Logger.Error( "WindowGenerator : Prefab Not Found : window index : " + WindowIndex.Value );
		}
		else
		{
			// 生成する
			var createUI = _Create( prefab );

			// コンポーネントを取得する
			WindowBase win_base = createUI.GetComponent<WindowBase>();
			// A prefab without WindowBase gets a plain one, so CreateAction receives a component.
			if ( win_base == null )
			{
				win_base = createUI.AddComponent<WindowBase>();
			}

			// One frame passes after instantiation before the window is handed to CreateAction.
			yield return null;

			// 生成したwindowを渡す
			if ( CreateAction != null )
			{
				CreateAction( win_base );
			}
		}

		DestroyThis();
	}

	/// <summary>
	/// リソースの生成処理
	/// </summary>
	IEnumerator CreateResource()
	{
		bool isLoaded = false;
		GameObject prefab = null;
		loadNotification.OnResult = ( object obj ) =>
		{
			prefab = obj as GameObject;
			isLoaded = true;
		};

		// ロードをする
		ResourcesManager.GetInstance().DataLoad( ResourceID.Value, loadNotification );

		// ロードの完了まで待機
		while ( isLoaded == false )
		{
			yield return null;
		}

		// As in CreateWindow, a null prefab is logged and CreateActionResource is not called.
		if ( prefab == null )
		{
			Logger.Error( "WindowGenerator : Prefab Not Found : resource id : " + ResourceID.Value );
		}
		else
		{
			// 生成する
			var createUI = _Create( prefab );

			yield return null;

			// 生成したresourceを渡す
			if ( CreateActionResource != null )
			{
				CreateActionResource( createUI );
			}
		}

		DestroyThis();
	}

	/// <summary>
	/// windowを生成する
	/// </summary>
	/// <typeparam name="T">windowの型</typeparam>
	/// <param name="action">生成完了時に呼ばれるアクション</param>
	/// <param name="resouce_id">生成するwindowのID</param>
	/// <param name="component_parent">コンポーネントを持たせたいオブジェクト</param>
	/// <param name="create_ui_parent">windowを生成する親オブジェクト</param>
	public static void CreateWindowResource< T >( System.Action< T > action, ResourceID resouce_id,  GameObject component_parent, GameObject create_ui_parent ) where T : MonoBehaviour
	{
		// Without an object to host the generator, the request is dropped and action never runs.
		if ( component_parent == null ) return;

		// 生成途中のモノを探す
		WindowGenerator generator = FindGenerator( resouce_id ) ;
		// If this resource is already loading, the second request is dropped and its action never
		// runs.
		if ( generator != null ) return;

		// 作成開始
		generator = component_parent.AddComponent< WindowGenerator >();
		// Set in the same frame as AddComponent, before the generator's OnReady decides what to
		// create.
		generator.ResourceID = resouce_id;
		generator.CreateUIParent = create_ui_parent;
		generator.CreateActionResource += ( GameObject obj ) =>
		{
			if ( action != null )
			{
				// GetComponent returns null when the created object lacks T, and action receives
				// that null.
				action( obj.GetComponent< T >() );
			}
		};
	}

	/// <summary>
	/// windowのアクションを登録
	/// </summary>
	/// <typeparam name="T">windowの型</typeparam>
	/// <param name="create_action">生成時に一度だけ呼ばれるアクション</param>
	/// <param name="get_action">取得時に呼ばれるアクション</param>
	/// <param name="instance">windowのインスタンス(生成前か生成の順番を気にしない時はnull)</param>
	/// <param name="id">生成するwindowのID</param>
	/// <param name="parent">生成対象、親オブジェクト</param>
	public static void WindowResourceAction< T >( System.Action< T > create_action, System.Action< T > get_action, T instance, ResourceID id, GameObject parent ) where T : MonoBehaviour
	{
		// With no instance, the window is created, and then create_action and get_action run in
		// that order on the new component. With an instance, only get_action runs.
		if ( instance == null )
		{
			// 生成する
			CreateWindowResource< T >( ( T component ) =>
			{
				create_action( component );
				get_action( component );
			}, id, parent, parent );
		}
		else
		{
			get_action( instance );
		}
	}

	/// <summary>
	/// windowのアクションを登録
	/// </summary>
	/// <typeparam name="T">windowの型</typeparam>
	/// <param name="create_action">生成時に一度だけ呼ばれるアクション</param>
	/// <param name="get_action">取得時に呼ばれるアクション</param>
	/// <param name="instance">windowのインスタンス(生成前か生成の順番を気にしない時はnull)</param>
	/// <param name="id">生成するwindowのID</param>
	/// <param name="component_parent">コンポーネントを持たせたいオブジェクト</param>
	/// <param name="create_ui_parent">生成対象、親オブジェクト</param>
	public static void WindowResourceAction< T >( System.Action< T > create_action, System.Action< T > get_action, T instance, ResourceID id, GameObject component_parent, GameObject create_ui_parent ) where T : MonoBehaviour
	{
		// Same as the overload above, except that the generator can sit on one object while the
		// created UI is parented under another.
		if ( instance == null )
		{
			// 生成する
			CreateWindowResource< T >( ( T component ) =>
			{
				create_action( component );
				get_action( component );
			}, id, component_parent, create_ui_parent );
		}
		else
		{
			get_action( instance );
		}
	}
}
