using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;
using Griffon.Models;
using Game.Manager;
using Game;
using Game.NewResources;
using System.Linq.Expressions;
using Griffon;
#if ENABLE_CRIWARE_SOFDEC
#endif

/// <summary>
/// フラッシュニュースを監視して、ログイン後に表示します
/// </summary>
public class FlashNewsWatcher : MonoBehaviour
{
	const float watchPitch = 300f;

	UIFlashNews flashNewsWindow = null;
	bool isFirstLogin = false;
	bool isWatching = false;

	IEnumerator Start()
	{
		var isLoadEnd = false;
		GameObject windowObject = null;

		// ログイン完了のイベントリスナーを設定
		AccountModel.Get().OnLoginComplete += OnLoginComplete;

		// ウィンドウ読み込み開始
		SingletonClass<ResourcesManager>.GetInstance().DataLoad(
			Window.WindowIndex.FlashNews, obj =>
		{
			windowObject = obj as GameObject;
			isLoadEnd = true;
		});

		while(!isLoadEnd) yield return null;

		if(windowObject != null) StartCoroutine(WatchStart(windowObject));
	}

	void OnDestroy()
	{
		StopAllCoroutines();
	}

	void OnLoginComplete(AccountModel model)
	{
		isFirstLogin = true;
		isWatching = true;
		WatchFlashNews();
	}

	//
	// フラッシュニュースの監視を開始
	//
	IEnumerator WatchStart(GameObject prefabFlashNewsWindow)
	{
		// ウィンドウプレハブのチェック
		var uiobject = Instantiate(prefabFlashNewsWindow) as GameObject;
		if(uiobject == null)
		{
			Logger.Error("FlashNewsWatcher : FlashNewsWindow prefab is not GameObject : at " + name);
			yield break;
		}

		flashNewsWindow = uiobject.GetComponent<UIFlashNews>();
		if(flashNewsWindow == null)
		{
			Destroy(uiobject);
			Logger.Error("FlashNewsWatcher : FlashNewsWindow prefab not found UIFlashNews Component : at " + name);
			yield break;
		}

		// ウィンドウのセットアップ
		flashNewsWindow.transform.parent = gameObject.transform;
		flashNewsWindow.transform.localPosition = Vector3.zero;
		flashNewsWindow.transform.localScale = Vector3.one;
		flashNewsWindow.Close();

		// ネットワークマネージャのインスタンスが取れるまで待つ
		for(;;)
		{
			var instance = NetworkManager.GetInstance();
			if(instance != null) break;
			yield return null;
		}

		// 初回ログイン完了フラグが立つまで待つ
		while(!isFirstLogin) yield return null;

		// 監視スタート
		InvokeRepeating("WatchFlashNews", watchPitch, watchPitch);
	}

	//
	// フラッシュニュースを調べる
	//
	void WatchFlashNews()
	{
		// WEB API情報取得
		var manager = NetworkManager.GetInstance();
		if(manager == null) return;
		if(!isWatching) return;
		var api = manager.Web.Interface;

		// フラッシュニュース情報取得
		var task = api.FlashnewsAsync()
			.OnComplete(t =>
		{
			// 見出しリスト作成
			var list = new List<string>();
			foreach(var info in t.Result.FlashnewsInfos) if(!string.IsNullOrEmpty(info.Headline)) list.Add(info.Headline);
			if(list.Count != 0) SetNewsList(list);
		})
			.OnErrorAsOne(obj =>
		{
			// エラーが起きたらもう監視しない
			isWatching = false;
		});

		// WEB API情報取得開始
		manager.Web.StartTask(task);
	}

	//
	// フラッシュニュースリストをセットするのじゃ
	//
	void SetNewsList(List<string> newsList)
	{
		if(flashNewsWindow == null) return;
		flashNewsWindow.SetNewsList(newsList);
		if(!flashNewsWindow.IsOpen()) flashNewsWindow.Open();
	}
}
