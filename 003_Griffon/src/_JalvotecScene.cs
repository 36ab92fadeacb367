/*
 * Offers debug handlers for a test scene: one opens the login bonus window, two play the BGM set
 * in BgmID (either crossfading or using the BgmFade flag), and three change the access point and
 * ask TitleScene to move to the title. Start creates the effect root prefab and applies Inhouse
 * first.
 */
using UnityEngine;
using System.Collections.Generic;
using Solleren.Griffon.Network;

public class _JalvotecScene : MonoBehaviour {

	public int				m_debugEffectID = 0;

	[SerializeField]
	private	GameMainObject.AccessPointType selectAccessPoint = GameMainObject.AccessPointType.Inhouse;

	[SerializeField]
	private GameObject EffectRootObjectPrefab;


	public int DebugLoadCount = 0;

	// Use this for initialization
	void Start () {
		GameObject.Instantiate(EffectRootObjectPrefab);
		// Inhouse is applied here regardless of selectAccessPoint, which only Debug_Btn_8 reads.
		GameMainObject.GetInstance().UpdateAccessPoint(GameMainObject.AccessPointType.Inhouse);
	}
	
	// Update is called once per frame
	void Update () {
		for(int i = 0; i < DebugLoadCount; i++) {
		}
	}

	void OnDestroy() {
	}

	private void Debug_Btn_1() {

		WindowManager.PerformedToCreateAndWindow<UILoginBonus>(
			wnd => wnd.Open(),
			Window.WindowIndex.LoginBonus);
	}
	private void Debug_Btn_2() {
		SoundManager.CrossFadeBGM(BgmID);
	}
	private void Debug_Btn_3() {
		SoundManager.PlayBGM(BgmID, BgmFade);
	}
	private void Debug_Btn_4() {
	}
	private void Debug_Btn_5() {
	}
	public int BgmID = 0;
	public bool BgmFade = true;
	private void Debug_Btn_6() {
		ChangeScene(GameMainObject.AccessPointType.Inhouse);
	}
	private void Debug_Btn_7() {
		ChangeScene(GameMainObject.AccessPointType.Inhouse2);
	}
	private void Debug_Btn_8() {
		ChangeScene(selectAccessPoint);
	}
	/// <summary>
	/// Sets the startup access point as well as the current one before requesting the title scene.
	/// </summary>
	private void ChangeScene(GameMainObject.AccessPointType point)
	{
		GameMainObject.GetInstance().StartupAccessPoint	= point;
		GameMainObject.GetInstance().UpdateAccessPoint( point );
		TitleScene.RequestSceneMove( TitleScene.InitializeSceneType.Title );
	}

	/// <summary>
	/// Returns a new empty list on each call, and CreateDummyMemberInfo does the same.
	/// </summary>
	public static List<Solleren.Griffon.Network.GuildInfo>	CreateDummyGuildInfoList()
	{
		List<Solleren.Griffon.Network.GuildInfo>	itemList = new List<Solleren.Griffon.Network.GuildInfo>();
		return itemList;
	}
	
	public static List<Solleren.Griffon.Network.MemberInfo>	CreateDummyMemberInfo()
	{
		List<Solleren.Griffon.Network.MemberInfo>	itemList = new List<Solleren.Griffon.Network.MemberInfo>();
		return itemList;
	}
}
