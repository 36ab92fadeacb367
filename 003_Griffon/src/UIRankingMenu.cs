/*
 * Container window for the ranking screens, whose only child is the ranking list. Get creates and
 * opens the window through WindowManager and hands it to the caller's action. Open opens the child
 * for DisplayType plus the top window. OpenByType loads UIRankingList through WindowGenerator,
 * keeps it in rankingList, closes the other children, passes OpenType on and opens it. Close shuts
 * every child and the top window. The back button closes the menu during a battle and otherwise
 * returns to the home top.
 */
using UnityEngine;

using Griffon.Models;
using Solleren.Griffon.Network;
using Game.NewResources;

/// <summary>
/// ランキング全体制御
/// </summary>
public class UIRankingMenu : WindowBase
{
	/// <summary>
	/// ユーザランキングの表示.
	/// </summary>
	public enum UserRankingDisplayType
	{
		RankingList
	}
	
	/// <summary>
	/// ランキングの開始方法の指定
	/// </summary>
	public enum RankingOpenType
	{
		Default,				//通常
		GuildQuest,			//ギルドクエストから
		EventQuest,			//イベントクエストから
		GuildBattle,		//ギルドバトルから
	}
	
	[SerializeField]
	private WindowBase top;
	
	public UserRankingDisplayType DisplayType { get; set; }
	public RankingOpenType OpenType { private get; set;}

	private UIRankingList		rankingList			= null;
	
	public static void Get(System.Action<UIRankingMenu> action)
	{
		WindowManager.PerformedToCreateAndWindow<UIRankingMenu>(window =>
		{
			action(window);
		}, Window.WindowIndex.RankingMenu);
	}

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		DisplayType = UserRankingDisplayType.RankingList;
		// Children stay hidden until Open shows them.
		gameObject.SetActiveForChildren(false);
	}

	/// <summary>
	/// Open this instance.
	/// </summary>
	public override void Open()
	{
		ManageOpen();
		
		OpenByType(DisplayType);
		WindowBase.OpenWnd(top);
	}

	/// <summary>
	/// Close this instance.
	/// </summary>
	public override void Close()
	{
		ManageClose();	
		
		// Passing null closes every child, since none matches.
		CloseTheOther(null);
		WindowBase.CloseWnd(top);
	}
	
	void OnDestroy()
	{

	}

	/// <summary>
	/// 指定のランキングを開く
	/// </summary>
	public void OpenByType(UserRankingDisplayType type)
	{
		switch (type)
		{
		case UserRankingDisplayType.RankingList:
			
			// The first callback caches the component in rankingList, which is also passed in on
			// later calls. The second callback closes the other children, applies OpenType and
			// opens the list.
			WindowGenerator.WindowResourceAction<UIRankingList>(
				component => rankingList = component,
				component => {
					CloseTheOther(rankingList);
					component.SetupType(OpenType);
					WindowBase.OpenWnd(component);
				},
				rankingList,
				ResourceID.RankingList,
				gameObject);
			break;
		}
		
		DisplayType = type;
	}
	
	/// <summary>
	/// 指定のUI以外を閉じる
	/// </summary>
	private void CloseTheOther(WindowBase wnd)
	{
		// Every child window must be listed here for CloseTheOther and Close to shut it.
		WindowBase[] list = {
			rankingList
		};

		for (int i = 0; i < list.Length; i++)
		{
			if (list[i] != null && list[i] != wnd)
			{
				WindowBase.CloseWnd(list[i]);
			}
		}
	}
	
	/// <summary>
	/// 戻るボタンの処理
	/// </summary>
	public void OnBackButton(GameObject gameobject)
	{
		if (MonoInstance<BattleScene>.GetInstance() != null)
		{
			//戦闘中(クエストから)ならこちら
			Close();
		}
		else
		{
			switch (DisplayType)
			{
			case UserRankingDisplayType.RankingList:
				
				// ホームへ
				GameMainObject.GoToHomeTop();
				break;
			}
		}
	}
}
