/*
 * Singleton component that owns the managed windows in a fixed array of 157 slots indexed by
 * Window.WindowIndex. Windows are built by WindowGenerator components added to this object.
 * _Create reuses a generator already loading the same index, or adds one whose CreateAction stores
 * the finished window in its slot and records the index in m_createHistory. The static entry
 * points all go through ValidInstanceAction, so they do nothing while no instance exists. Callers
 * needing a window that is still loading append to the generator's CreateAction, so their code
 * runs when it arrives. At start it waits for the resource manager, creates m_initMakeWindow
 * hidden and opens m_initOpenWindow.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.NewResources;


/// <summary>
/// ウィンドウの管理
/// ・Generatorを常に１つにするための修正
/// </summary>
public class WindowManager : MonoInstance< WindowManager >
{
	/// <summary>
	/// ウィンドウ生成時に呼ばれる
	/// </summary>
	public delegate void GeneratorAction( WindowGenerator generator );
	/// <summary>
	/// windowUIのアクション
	/// </summary>
	public delegate void WindowAction< T >( T window ) where T : WindowBase;

	/// <summary>
	/// インスタンスの取得
	/// </summary>
	public delegate void InstanceAction( WindowManager instance );

	/// <summary>
	/// 最初から生成しておくウィンドウ(一番最初の考えた通りの実装だと、全然違う結果になる)
	/// </summary>
	public Window.WindowIndex[]	m_initMakeWindow;

	/// <summary>
	/// 最初から開いておくウィンドウ
	/// </summary>
	public Window.WindowIndex[]	m_initOpenWindow;

	/// <summary>
	/// 生成を要求することがあるのでリストからインデックスじゃない物を出すので スタックじゃなくて配列です
	/// </summary>
	private WindowBase[] m_windowList ;

	/// <summary>
	/// 生成に使われたwindowリストの取得
	/// </summary>
	private ArrayList m_createHistory = new ArrayList();

	void Awake()
	{
		// Registering in Awake makes the instance available before any Start in the scene runs.
		SetInstance( this );

		// 大きさだけ確保しておいて 生成用コールバック関数内で積んであるコードがあったので 使ってない要素がnullになってます
		m_windowList = new WindowBase[157] ;
	}
	void Start()
	{
		// Started by name, as elsewhere, so that it could be stopped by the same name.
		StartCoroutine( "InitialLoading" );
	}

	IEnumerator InitialLoading()
	{
		// リソースマネージャーの生成決定まで待つ
		while ( ResourcesManager.GetInstance() == null )
		{
			yield return null;
		}

		// 非表示で最初から生成するもの
		foreach ( var index in m_initMakeWindow )
		{
			// The hiding handler is appended after the one _Create added, so the slot is filled
			// before the window is hidden. If the window already exists, _Create returns early and
			// never calls this.
			_Create( index, ( WindowGenerator generator ) =>
				{
					generator.CreateAction += ( WindowBase obj ) =>
					{
						obj.gameObject.SetActive( false );
					};
				} );
		}

		foreach ( var index in m_initOpenWindow )
		{
			int _index = ( int )index;
			// A window requested in the loop above is not built yet, because its generator waits
			// at least one frame. In that case the open is attached to that pending generator.
			if ( m_windowList[ _index ] != null )
			{
				m_windowList[ _index ].Open();
			}
			else
			{
				// An index that is neither created nor loading is skipped, because this loop does
				// not start a load itself.
				var generator = WindowGenerator.FindGenerator( index );
				if ( generator != null )
				{
					generator.CreateAction += ( WindowBase obj ) =>
					{
						obj.Open();
					};
				}
			}
		}
	}

	void Update()
	{
	}

	void OnDestroy()
	{
		RemoveInstance();
		m_createHistory.Clear();

		// C# の new は初期化されているはずだが、よくわからないので念の為 初期化
		for ( int max = m_windowList.Length , i = 0 ; i < max ; i++ )
			m_windowList[i] = null ;
	}

	/// <summary>
	/// 生成する
	/// </summary>
	/// <param name="index">作るウィンドウ</param>
	/// <param name="generator_action">ジェネレーターに登録させるアクション</param>
	void _Create( Window.WindowIndex index, GeneratorAction generator_action )
	{
		// 対象のウィンドウを生成しているかどうか
		int _index = ( int )index;
		// Indices of 157 or more fall outside the array and are ignored without creating anything.
		if ( 157 <= _index ) return;
		// An existing window is not rebuilt, and generator_action is not called for it.
		if ( m_windowList[ _index ] != null )
		{
			return;
		}

		// 生成
		var generator = WindowGenerator.FindGenerator( index );

		// ウィンドウを１つ優先しています
		if ( generator == null )
		{
			// The generator lives on this object and parents the new window under it.
			generator = gameObject.AddComponent< WindowGenerator >();
			generator.WindowIndex = index;
			generator.CreateUIParent = gameObject;
			generator.CreateAction += ( WindowBase obj ) =>
			{
				// This handler was added first, so the slot is filled before any later
				// CreateAction handler runs.
				m_windowList[ _index ] = obj;
				if ( m_windowList[ _index ] != null )
				{
					// 使ったもののみ登録
					m_createHistory.Add( _index );
				}
			};
		}

		// generator_action runs for both new and reused generators, usually to append more
		// CreateAction handlers.
		if ( generator_action != null )
		{
			generator_action( generator );
		}
	}

	/// <summary>
	/// 指定したウィンドウを削除する
	/// </summary>
	/// <param name="index"></param>
	void DeleteWindow( Window.WindowIndex index )
	{
		if ( 157 <= (int)index ) return;

		int index_int = (int)index;
		var window = m_windowList[ index_int ];
		// With no window in the slot, a load for this index may still be pending, so any such
		// generator is deleted instead.
		if ( window == null )
		{
			// 生成里にもしかしたらなっているかもなので確認するけど 無かったの でそのまま抜けてる
			WindowGenerator.DeleteGenerator( index ) ;
			return;
		}

		// gameobjectを削除
		window.DeleteThisObject();
		m_windowList[ index_int ] = null ;
	}

	/// <summary>
	/// window を開く処理を実行する
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	void _Open( Window.WindowIndex index )
	{
		// ウィンドウを取得する
		WindowBase window = _GetWindow( index );
		// An index with no window yet is ignored, including one that is still loading, and nothing
		// opens it later.
		if ( window == null ) return;

		WindowOpen( window );
	}

	private void WindowOpen( WindowBase window )
	{
		// Same choice as WindowBase.OpenWnd: ReOpen for an active window, Open otherwise.
		if ( window.IsOpen() )
		{
			window.ReOpen();
		}
		else
		{
			window.Open();
		}
	}

	/// <summary>
	/// window を閉じる処理を実行する
	/// </summary>
	/// <param name="index">閉じるウィンドウを指定したインデックス</param>
	void _Close( Window.WindowIndex index )
	{
		// ウィンドウを取得する
		WindowBase window = _GetWindow( index );
		// As with _Open, a missing or still loading window is simply not closed.
		if ( window == null ) return;

		WindowClose( window );
	}

	private void WindowClose( WindowBase window )
	{
		if ( false == window.IsOpen() )
		{
			window.ReClose();
		}
		else
		{
			window.Close();
		}
	}

	/// <summary>
	/// Windowを返します
	/// </summary>
	protected T _GetWindow< T >() where T : WindowBase
	{
		// window index に変換
		Window.WindowIndex? index = ClassToWindowIndex< T >();
		// A type whose full name is not a WindowIndex member gives null here.
		if ( !index.HasValue ) return null;

		// dynamic_cast 的な処理
		return _GetWindow( index.Value ) as T;
	}

	/// <summary>
	/// Windowを返します
	/// </summary>
	protected WindowBase _GetWindow( Window.WindowIndex index )
	{
		if ( 157 <= (int)index ) return null;
		return m_windowList[ (int)index ] ;
	}

	/// <summary>
	/// インスタンスの必要処理のテンプレート
	/// </summary>
	/// <param name="valid_action">インスタンスの取得に成功時のアクション</param>
	public static void ValidInstanceAction( InstanceAction valid_action )
	{
		WindowManager instance = GetInstance();
		if ( instance == null ) return;
		valid_action( instance );
	}

	public static Window.WindowIndex? ClassToWindowIndex< T >() where T : WindowBase
	{
		try{
			// Maps a window class to its slot by parsing the type's full name as an enum member
			// name. A class inside a namespace has dots in its FullName and never parses. Any
			// exception becomes null.
			return (Window.WindowIndex)Enum.Parse(typeof(Window.WindowIndex), typeof(T).FullName);
		}
		catch{
			return null;
		}
	}

	//===========================================================================================
	// このページで使うwindow生成はコチラからお願いします！
	//===========================================================================================
	/// <summary>
	/// 生成
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	public static void Create( Window.WindowIndex index )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			instance._Create( index, null );
		} );
	}
	/// <summary>
	/// 生成
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	/// <param name="generator_action">生成時に呼ばれる</param>
	public static void Create( Window.WindowIndex index, GeneratorAction generator_action )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			instance._Create( index, generator_action );
		} );
	}
	//===========================================================================================
	// このページで使うwindowのOpenはコチラからお願いします！
	//===========================================================================================
	/// <summary>
	/// 生成して開く
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	public static void CreateAndOpen( Window.WindowIndex index )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			// Goes through the static GetWindow, which reads the same instance that this lambda
			// received.
			var window = GetWindow( index );
			if ( window == null )
			{
				// With no window yet, the open is chained onto creation. A generator already
				// loading this index gets the open appended to it.
				instance._Create( index, ( WindowGenerator generator ) =>
					{
						generator.CreateAction += ( WindowBase obj ) =>
						{
							instance.WindowOpen( obj );
						};
					} );
			}
			else
			{
				instance.WindowOpen( window );
			}
		} );
	}
	/// <summary>
	/// 開く
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	public static void Open( Window.WindowIndex index )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			instance._Open( index );
		} );
	}
	//===========================================================================================
	// このページで使うwindowのCloseはコチラからお願いします！
	//===========================================================================================
	/// <summary>
	/// 閉じる
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	public static void Close( Window.WindowIndex index )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			instance._Close( index );
		} );
	}
	/// <summary>
	/// 閉じる
	/// </summary>
	/// <param name="index_list">複数閉じる</param>
	public static void Close( Window.WindowIndex[] index_list )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			foreach ( var index in index_list )
			{
				instance._Close( index );
			}
		} );
	}
	//===========================================================================================
	// このページで使うwindowのDeleteはコチラからお願いします！
	//===========================================================================================
	/// <summary>
	/// 削除する
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	public static void Delete( Window.WindowIndex index )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			instance.DeleteWindow( index );
		} );
	}
	/// <summary>
	/// 削除する
	/// </summary>
	/// <param name="index_list">複数削除</param>
	public static void Delete( Window.WindowIndex[] index_list )
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			foreach ( var index in index_list )
			{
				instance.DeleteWindow( index );
			}
		} );
	}
	/// <summary>
	/// 非アクティブのWindowをすべて削除する
	/// </summary>
	public static void DeleteInactiveWindowAll()
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			// Walks every enum value and deletes each created window that is not open. Values of
			// 157 or more return null from _GetWindow and are skipped.
			foreach ( Window.WindowIndex index in Enum.GetValues( typeof( Window.WindowIndex ) ) )
			{
				var window = instance._GetWindow( index );
				if ( window != null && !window.IsOpen() )
				{
					instance.DeleteWindow( index );
				}
			}
		} );
	}

	//===========================================================================================
	// このページで使うWindowの状態取得はコチラからお願いします！
	//===========================================================================================
	/// <summary>
	/// ウィンドウはアクティブか
	/// </summary>
	/// <param name="index">ウィンドウのインデックス</param>
	/// <returns>ture:アクティブ</returns>
	public static bool IsActiveWindow( Window.WindowIndex index )
	{
		WindowManager instance = GetInstance();
		if ( instance == null ) return false;
		var window = instance._GetWindow( index );
		if ( window != null )
		{
			// A created window is active only when its object is active.
			return window.gameObject.IsActiveInHierarchy();
		}
		// A window still being generated counts as active as long as its generator exists.
		var generator = WindowGenerator.FindGenerator( index );
		return generator != null ? true : false ;
	}

	/// <summary>
	/// Windowを取得する
	/// </summary>
	/// <typeparam name="T">取得したいWindow</typeparam>
	/// <returns>在ればWindowクラス、なければnull</returns>
	public static T GetWindow< T >() where T : WindowBase
	{
		WindowManager instance = GetInstance();
		if ( instance == null ) return null;
		return instance._GetWindow< T >();
	}
	
	public static WindowBase GetWindow( Window.WindowIndex index )
	{
		WindowManager instance = GetInstance();
		if ( instance == null ) return null;
		return instance._GetWindow( index );
	}

	/// <summary>
	/// Onject生成済みだったら Viewに対して処理，まだなら作る
	/// </summary>
	/// <typeparam name="T">処理したいView</typeparam>
	/// <param name="action">指定Viewに対して行う処理</param>
	public static void PerformedToWindow< T >( WindowAction< T > action ) where T : WindowBase
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			Window.WindowIndex? index = ClassToWindowIndex< T >();
			if ( !index.HasValue ) return;

			// The as-cast gives null when the slot holds another window type, and that case falls
			// through to the generator branch.
			T window = instance._GetWindow( index.Value ) as T;
			if ( window != null )
			{
				action( window );
			}
			else
			{
				var generator = WindowGenerator.FindGenerator( index.Value );
				// With neither a window nor a pending generator, action is dropped and nothing is
				// created.
				if ( generator != null )
				{
					generator.CreateAction += ( WindowBase obj ) =>
					{
						// action receives null when the created window is not a T.
						action( obj as T );
					};
				}
			}
		} );
	}

	public static void PerformedToCreateAndWindow< T >( WindowAction< T > action ) where T : WindowBase
	{
		// Without an index derived from the class name, nothing happens.
		Window.WindowIndex? index = ClassToWindowIndex< T >();
		if ( !index.HasValue )
			return ;

		WindowManager.PerformedToCreateAndWindow< T >( action, index.Value ) ;
	}


	/// <summary>
	/// Onject生成済みだったら Viewに対して処理，まだなら作る バージョン
	/// </summary>
	/// <typeparam name="T">処理したいView</typeparam>
	/// <param name="index">ウィンドウのインデックス</param>
	/// <param name="action">指定Viewに対して行う処理</param>
	public static void PerformedToCreateAndWindow< T >( WindowAction< T > action, Window.WindowIndex index ) where T : WindowBase
	{
		ValidInstanceAction( ( WindowManager instance ) =>
		{
			T window = instance._GetWindow( index ) as T;
			if ( window == null )
			{
				// Creates the window if it is missing and runs action when the generator delivers
				// it. For a reused generator, the action is appended after the earlier handlers.
				instance._Create( index, ( WindowGenerator generator ) =>
				{
					generator.CreateAction += ( WindowBase obj ) =>
					{
						// A null action is allowed, and then only creation happens.
						if ( action != null )
						{
							action( obj as T );
						}
					};
				} );
			}
			else if ( action != null )
			{
				action( window );
			}
		} );
	}
}
