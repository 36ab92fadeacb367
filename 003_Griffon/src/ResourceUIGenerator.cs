/*
 * Loads one prefab by resource ID through ResourcesManager and instantiates it request_num times,
 * one per frame, under the given parent or under this GameObject. When that ends it restores this
 * object's active state, calls the completion action once and calls DestroyThis. Add attaches a
 * new component, or restarts the one already there, and Setup must then supply the parameters.
 * Creation starts from the OnReady handler registered in Awake or Restart. The coroutine is
 * started by name so that Restart can stop it by the same name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResourceUIGenerator : WaitUIControl
{
	//リソースから作成後に行いたいことを外部から引数でもらう
	Action<GameObject, int> CreateAction;
	//完了したらやりたいこともあれば外部から予約しておくぞ～
	Action<string> CreateCompleteAction;
	//親を指定してきたらそこにアタッチするよ
	GameObject attachGameObject;
	//読みこみしたいリソースのIDをもらうよ(int型の読み込みに対応)
	Game.NewResources.ResourceID id;
	//リソースを生成する個数(ループ数ではないので注意してね)
	int request_num;
	//現在どれくらい生成したか
	int num = 0;
	//生成処理中か
	bool isDuringCreation = false;
	//ゴメンもらったときにnon Activeだったよ
	bool isParentActive = true;
	//リソース読み込み時に使う通知を使いまわすよ
	Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();
	//使うCoroutine名(ロードとか生成とかいろいろそろえてたら分かりやすい名前になったよ)
	private string CreateCoroutineName = "CreateProcess";

	//作成する時の使用　起動したGameObjectに生成するクラスのコンポーネントをアタッチ
	static public ResourceUIGenerator Add(GameObject parent)
	{
		//自分がアタッチされているか確認
		var resource_gen = parent.GetComponent<ResourceUIGenerator>();

		//自分がいなければ作る
		if (resource_gen == null)
		{
			resource_gen = parent.AddComponent<ResourceUIGenerator>();
		}
		//すでにいれば処理を初期化して再度走れるように
		else
		{
			resource_gen.Restart();
		}

		return resource_gen;
	}

	//UIを創りたい機能に
	public void Setup(
	    Action<GameObject, int> create_action//生成オブジェクト分処理を行いたい場合は入力して下さい
	    , Action<string> complete_action//作成完了後に処理を行いたい場合は入力して下さい
	    , Game.NewResources.ResourceID resource_id//使用するリソースのID
	    , int create_num
	    , GameObject attach_gameobject//作成時にペアレントを指定しない場合はnullを指定して
	)
	{
		CreateAction = create_action;
		CreateCompleteAction = complete_action;
		id = resource_id;
		request_num = create_num;
		attachGameObject = attach_gameobject;
		// Coroutines cannot run on an inactive GameObject, so the object is switched on here and
		// its own active flag is restored when creation ends.
		isParentActive = gameObject.activeSelf;
		if (!isParentActive)
		{
			gameObject.SetActive(true);
		}
	}
	//初期化
	public override void Awake()
	{
		OnReady += (WaitUIControl obj) =>
		{
			StartCoroutine(CreateCoroutineName);
		};

		isAutoDelete = false;

		base.Awake();
	}

	public override void Restart()
	{
		base.Restart();
		// num returns to zero so the next run makes the full request_num again.
		StopCoroutine(CreateCoroutineName);
		num = 0;
		OnReady += (WaitUIControl obj) =>
		{
			StartCoroutine(CreateCoroutineName);
		};
	}

	//リソース読みこんで生成してく
	private System.Collections.IEnumerator CreateProcess()
	{
		isDuringCreation = true;
		var isLoaded = false;
		//リソースから読みだして生成
		GameObject prefab = null;
		// The notification object is reused, so each run replaces its callback, and the loop below
		// polls every frame until that callback fires.
		loadNotification.OnResult = (obj) =>
		{
			prefab = obj as GameObject;
			isLoaded = true;
		};

		//リソースデータ取れるの待ち
		Game.NewResources.ResourcesManager.GetInstance().DataLoad(id, loadNotification);
		while (!isLoaded)
		{
			yield return null;
		}

		//リソースが取得出来ていなかったら(ファイル指定が間違ってたり見つからなかったら)生成はやらない
		if (prefab == null)
		{
			Logger.Error("ResourceUIGenerator : Prefab Not Found : resource id : " + id);
		}
		else
		{
			yield return null;

			// num is a field, so a run started from OnRetry continues the count: with request_num
			// 5 and 2 already made, 3 more are created.
			while (num < request_num)
			{
				//リソースから生成
				GameObject obj = (GameObject)GameObject.Instantiate(prefab);

				//名前の書き換え
				obj.name = prefab.name;
				//あらかじめ指定した親に入れ込む
				if (attachGameObject != null)
				{
					obj.transform.parent = attachGameObject.transform;
				}
				//もし親を指定していなかったらこのスクリプトがアタッチされていたオブジェクトにアタッチする
				else
				{
					obj.transform.parent = gameObject.transform;
				}

				//リソースをコピー。リソースのLocalをコピーする
				//または指定した位置に置かれるよ。
				{
					// Setting transform.parent keeps the world pose, so the prefab's local
					// position, rotation and scale are copied after reparenting.
					obj.transform.localPosition = prefab.transform.localPosition;
					obj.transform.localRotation = prefab.transform.localRotation;
					obj.transform.localScale = prefab.transform.localScale;
				}
				//生成するごとにトコトコ処理出来る感じなのでこれ以上重いのはやめてね
				//何かあればA 再生成 or B タイムラグが見た目に出ないものだけにしてね
				//生成したオブジェクトに何か処理をする機能があるなら入力してね
				if (CreateAction != null)
				{
					// The index passed is the zero-based count of objects made before this one.
					CreateAction(obj, num);
				}

				num++;

				yield return null;
			}
		}

		// Reached on both the found and the not-found path, so callers still get the completion
		// call and DestroyThis still runs.
		isDuringCreation = false;

		//元のアクティブ状態に戻す。
		gameObject.SetActive(isParentActive);
		//Actionで指定された関数を呼ぶ。
		if (CreateCompleteAction != null)
		{
			// Called with an empty string and then cleared, so it runs once.
			CreateCompleteAction(string.Empty);
			CreateCompleteAction = null;//使用後は処理の割当を削除
		}

		DestroyThis();

		yield break;
	}

	//汎用だから再生成できるようにするで。
	protected override void OnRetry()
	{
		base.OnRetry();
		if (isDuringCreation)
		{
			StartCoroutine(CreateCoroutineName);
		}
	}



	public override void OnDestroy()
	{
        if (loadNotification != null)
        {
            // Clearing the callback stops a late load result from writing into a finished run's
            // locals.
            loadNotification.OnResult = null;
        }
		CreateAction = null;
		CreateCompleteAction = null;
		base.OnDestroy();
	}
}
