/*
 * Runs the pre-battle standby screen, showing the room name, the room rank, both teams' info
 * panels and both teams' models. Team data arrives through PvPStandbyRound.Myself.OnChange, which
 * is subscribed in Awake and removed in OnDestroy, and each change redraws both sides and the
 * rate-match rank. Open starts the versus effects. Opened shows the parameter-limit warning and,
 * in rate matches, starts a coroutine that alternates the member info display. The background
 * loads in a coroutine, and the window destroys its own game object once it has closed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Solleren.Griffon;
using Solleren.Griffon.Network;
using Griffon.Models;
using Griffon.mission_protocol;
using GriffonData;

public class UIBtlStandbyRound : WindowBase 
{
	[SerializeField]
	private UILabel				roomName;
	[SerializeField]
	private UIBtlStandbyRoundTeam		TeamLeftInfo;
	[SerializeField]
	private UIBtlStandbyRoundTeam		TeamRightInfo;
	[SerializeField]
	private UIBtlStandbyRoundTeamModel	TeamLeftModel;		//左右のチームの戦闘モデルを格納
	[SerializeField]
	private UIBtlStandbyRoundTeamModel	TeamRightModel;
	[SerializeField]
	private GameObject				backGroundRoot;		//バトルの背景
	[SerializeField]
	private string					pvpBackgroundName;
	[SerializeField]
	private string					guildBattleBackgroundName;
	[SerializeField]
	private GameObject				limitWarning;
	[SerializeField]
	private UIBtlPvPRoomRank			roomRank;			//PvPの部屋のランクと、ランク上げに必要なスコアを表示
	[SerializeField]
	private GameObject				RoomRateRoot;		//レート戦の表示データを保持
	[SerializeField]
	private List<RoomRateRank>		RoomRanks;			//部屋のランク表示を保持するリスト
	[SerializeField]
	private UILabel					RoomRateRankInfo;	//部屋のランク
	[SerializeField]
	private float memberInfoSwitchPitch = 1.0f;		//メンバー情報の切り替え周期を調整

	/// <summary>
	/// Owns the loaded effects and is disposed in OnDestroy, where each object in versusEffects is
	/// also destroyed.
	/// </summary>
	private EffectOwner effectOwner = new EffectOwner();
	private System.Collections.Generic.List<GameObject> versusEffects =
		new System.Collections.Generic.List<GameObject>();

	//部屋のランク
	[System.Serializable]
	class RoomRateRank
	{
		//表示非表示設定をするUIEffect
		public GameObject RankFrame;
		//ランク表示文字列
		public StringData RankText;
	}
	
	/// <summary>
	/// Subscribing in Awake keeps updates coming for the object's whole lifetime; the callback
	/// itself ignores changes while the object is inactive.
	/// </summary>
	private void Awake()
	{
		// チームの情報を受け取りに行く
		PvPStandbyRound.Myself.OnChange += CallbackStandbyRoundModel;
	}
	
	private void OnDestroy()
	{
		PvPStandbyRound.Myself.OnChange -= CallbackStandbyRoundModel;

		if (effectOwner != null)
		{
			effectOwner.Dispose();
		}
		foreach (GameObject effect in versusEffects) {
			Destroy(effect);
		}
		versusEffects.Clear();
	}

	/// <summary>
	/// バトルシーンで使う、共通アトラスの背景を使った背景の読み込み
	/// </summary>
	/// <returns></returns>
	public IEnumerator LoadBackGround(bool isGuildBattle)
	{
		// One name, chosen by battle type, serves as the atlas, texture and sprite name.
		string spriteName = null;
		if (isGuildBattle)
		{
			spriteName = guildBattleBackgroundName;
		}
		else
		{
			spriteName = pvpBackgroundName;
		}

		// A new object is created on each call and is parented under backGroundRoot only after
		// loading ends, whether or not loading succeeded.
		GameObject backGroundObject = new GameObject();
		UISprite backGroundSprite = backGroundObject.AddComponent<UISprite>();
		
		bool isLoadComplete = false;
		
		UIBtlSpriteLoader.SetupSprite(backGroundSprite, spriteName, spriteName, spriteName, () => {
			isLoadComplete = true;
		});
		
		// Waits one frame at a time until the loader's completion callback fires, so this must run
		// as a coroutine.
		while (!isLoadComplete)
		{
			yield return null;
		}

		backGroundSprite.transform.parent = backGroundRoot.transform;
		backGroundSprite.transform.localPosition = Vector3.zero;
		backGroundSprite.transform.localRotation = Quaternion.identity;
		backGroundSprite.MakePixelPerfect();

		yield break;
	}

	public override void Open()
	{
		base.Open();
		// Calls OnOpen on the components of this object and its children.
		BroadcastMessage("OnOpen");
		
		
		ROOM_TYPE roomType = GameMainObject.GetInstance().NowBattleMode;
		
		SoundManager.CrossFadeBGM(Sound.BGM.BeforePvp);
		
		// レートマッチ以外であり専用のUIがなければ、切っておく
		bool isValidRoomRankProgressBar = BtlUIMain.IsShowRoomRank;
		// The room rank bar is shown only when BtlUIMain.IsShowRoomRank is true.
		UIUtility.SetActive(this.roomRank.gameObject, isValidRoomRankProgressBar);
		
		EffectRootController effectRoot = EffectRootController.FindEffectRoot();
		if (effectRoot != null) {
			// Both effect requests share one notification, so every loaded effect is added to
			// versusEffects and placed at z -0.4.
			EffectLoadNotification load_notification = new EffectLoadNotification(effectOwner);
			load_notification.OnResultGameObject = (effect) => {
				versusEffects.Add(effect);
				effect.transform.position = new Vector3(0.0f, 0.0f, -0.4f);
			};
			effectRoot.CreateEffect(60002231, false, load_notification);
		// A second effect is requested only in rate matches.
		if (roomType == ROOM_TYPE.RATEPVP_ROOM) {
				effectRoot.CreateEffect(60002261, false, load_notification);
			}
		}

		// The warning starts hidden; Opened decides whether to show it.
		limitWarning.SetActive(false);
	}

	//大会の説明中に、制限ありの警告を出す場合がある
	protected override void Opened()
	{
		base.Opened();
		limitWarning.SetActive(IsLimited());

		//レート戦では、メンバー情報の表示が交互に切り替わる
		if (GameMainObject.GetInstance().NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.RATEPVP_ROOM)
		{
			StartCoroutine(UpdateChangeMemberInfo());
		}
	}
	protected override void Closed()
	{
		base.Closed();
		// Closing destroys the whole game object, so this window cannot be reopened.
		Destroy(gameObject);
	}

	/// <summary>
	/// Reports loading while either team model is still loading; a missing model counts as not
	/// loading.
	/// </summary>
	public bool IsLoadingNow()
	{
		if (TeamLeftModel != null && TeamLeftModel.IsLoadingNow())
		{
			return true;
		}
		if (TeamRightModel != null && TeamRightModel.IsLoadingNow())
		{
			return true;
		}
		
		return false;
	}

	private bool IsLimited()
	{
		PvPStandbyRound model = PvPStandbyRound.Myself;
		// Without the player's own information, no warning is shown.
		playerinformation? player_info_opt = model.GetSelfPlayerInformation();
		if (!player_info_opt.HasValue) return false;
		return IsLimited(player_info_opt.Value, model.ParameterLimitRank);
	}

	/// <summary>
	/// Caps come from the table row for the given limit rank and the player's job. The checks cover
	/// six base stats, six main equipment values and six sub equipment values, and the first value
	/// above its cap returns true. A value equal to its cap passes.
	/// </summary>
	public static bool IsLimited(playerinformation pi, uint rank)
	{
		// Element 3 of the avatar array is read as the job.
		JOB job = (Solleren.Griffon.Network.JOB)pi.avatar.avatar[3];	// 職業

		GriffonData.BattleParameterLimitData data
			= DatabaseAsset.GetInstance().GetBattleParameterLimitData(rank, job);
		GriffonData.LevelParamInfo param = LevelParamTableHelper.GetLevelParamInfo(job, pi.baseinfo.level);
		
		ItemBattleParameter[] item_battle_parameter = pi.GetItemBattleParameters();
		// One prefix cache built from the equipped items is shared by every check below.
		PlayerPrefixCache cache = new PlayerPrefixCache(pi.equip_item);

		// 実質ギルドバトルの制限でしか使われていないが、これは元々ギルド管理のためにあったものが原因
		if ( data.strength < pi.CalculateStatus(STATUS.STRENGTH, param, cache) ) return true;		// 力
		if ( data.m_attack < pi.CalculateStatus(STATUS.ATK, param, cache) )  return true;		// 魔力
		if ( data.vitality < pi.CalculateStatus(STATUS.VITALITY, param, cache) ) return true;		// 生命力
		if ( data.m_defence < pi.CalculateStatus(STATUS.DEF, param, cache) ) return true;		// 精神力
		if ( data.dexterity < pi.CalculateStatus(STATUS.DEXTERITY, param, cache) ) return true;	// 器用さ
		if ( data.agility < pi.CalculateStatus(STATUS.AGILITY, param, cache) ) return true;		// 素早さ

		if ( data.main_atk < pi.GetVisibleWeaponAttack(item_battle_parameter, cache) ) return true;			// 武器 攻撃
		if ( data.main_matk < pi.GetVisibleWeaponMagicAttack(item_battle_parameter, cache) ) return true;		// 武器 魔法攻撃
		if ( data.main_hit < pi.GetVisibleWeaponAccuracy(item_battle_parameter, cache) ) return true;			// 武器 命中
		if ( data.main_def < pi.GetVisibleArmorDefence(item_battle_parameter, cache) ) return true;			// 防具 防御
		if ( data.main_mdef < pi.GetVisibleArmorMagicDefence(item_battle_parameter, cache) ) return true;		// 防具 魔法
		if ( data.main_avoid < pi.GetVisibleArmorEvasion(item_battle_parameter, cache) ) return true;			// 防具 回避
		
		if ( data.sub_atk < pi.GetInvisibleWeaponAttack(item_battle_parameter, cache) ) return true;		// サブ 攻撃
		if ( data.sub_matk < pi.GetInvisibleWeaponMagicAttack(item_battle_parameter, cache) ) return true;	// サブ 魔法攻撃
		if ( data.sub_hit < pi.GetInvisibleWeaponAccuracy(item_battle_parameter, cache) ) return true;		// サブ 命中
		if ( data.sub_def < pi.GetInvisibleArmorDefence(item_battle_parameter, cache) ) return true;		// サブ 防御
		if ( data.sub_mdef < pi.GetInvisibleArmorMagicDefence(item_battle_parameter, cache) ) return true;	// サブ 魔法
		if ( data.sub_avoid < pi.GetInvisibleArmorEvasion(item_battle_parameter, cache) ) return true;		// サブ 回避

		return false;
	}

	//パーティメンバーのUIに渡すデータが変更された際に呼び出すメゾット
	private void CallbackStandbyRoundModel(PvPStandbyRound model)
	{
		// Updates that arrive while the screen is inactive are logged and dropped.
		if (!gameObject.IsActiveInHierarchy())
		{
			Logger.Warning("UIBtlStandbyRound is nonactive"); // 通信委譲遅延対策
			return;
		}
		// ルーム名
		roomName.text = model.RoomName;

		// 表示対象ならば、ルームランクの表示を行う
		if (BtlUIMain.IsShowRoomRank)
		{
			// The room rank is cast through int into matchgradetype.
			this.roomRank.UpdateRoomRank((matchgradetype)(int)model.RoomRank);
		}

		DatabaseAsset assetDb = DatabaseAsset.GetInstance();
		// チーム情報の作成
		{
			PvPStandbyRound.TeamInfo info = model.TeamLeft;
			string alliance_name = string.Empty;
			AllianceTableData all_data = assetDb.GetAllianceTableData((int)info.GuildAllianceID);
			if (all_data != null)
			{
				alliance_name = all_data.name;
			}

			// The last argument is the opponent's potential minus this team's: with left at 1200
			// and right at 1500, the left panel gets +300 and the right panel gets -300.
			this.TeamLeftInfo.SetTeam(model.IsRateMode(), alliance_name, info.GuildName, info.Members.ToArray(), info.SlotDetail.ToArray(), (int)(model.TeamRight.TeamPotential - info.TeamPotential));
		}

		//左チームのモデルを更新
		this.TeamLeftModel.SetTeam(model.TeamLeft.Members.ToArray());

		// チーム情報の作成
		{
			PvPStandbyRound.TeamInfo info = model.TeamRight;
			string alliance_name = string.Empty;
			AllianceTableData all_data = assetDb.GetAllianceTableData((int)info.GuildAllianceID);
			if (all_data != null)
			{
				alliance_name = all_data.name;
			}

			// Mirrors the left side, with the difference taken from the left team's potential.
			this.TeamRightInfo.SetTeam(model.IsRateMode(), alliance_name, info.GuildName, info.Members.ToArray(), info.SlotDetail.ToArray(), (int)(model.TeamLeft.TeamPotential - info.TeamPotential));
		}

		//右チームのモデルを更新
		this.TeamRightModel.SetTeam(model.TeamRight.Members.ToArray());

		UpdateRoomRate(model);
	}

	/// <summary>
	/// The rank text is blanked first, so it stays empty outside rate mode or when the rank index
	/// falls outside RoomRanks.
	/// </summary>
	private void UpdateRoomRate(PvPStandbyRound model)
	{
		// レート戦判定
		UIUtility.SetActive(this.RoomRateRoot, model.IsRateMode());
		
		// ランク名を非表示にする
		if (this.RoomRateRankInfo != null)
		{
			this.RoomRateRankInfo.text = string.Empty;
		}

		if (model.IsRateMode())
		{
			int rank = (int)(model.GetRoomRateRank());
			// Only the frame whose index equals the rank is active: rank 2 shows RoomRanks[2] and
			// hides the rest, and a rank outside the list hides every frame.
			for (int i = 0 ; i < this.RoomRanks.Count ; i ++)
			{
				UIUtility.SetActive(this.RoomRanks[i].RankFrame, i == rank);

				// ランク名を表示する
				if (i == rank && this.RoomRateRankInfo != null)
				{
					this.RoomRateRankInfo.text = StringTableHelper.GetStringData(this.RoomRanks[i].RankText);
				}
			}
		}
	}
	
	/// <summary>
	/// Loops until the coroutine is stopped or the object is destroyed. The flag is flipped before
	/// each call, so with the default 1.0 second pitch both panels receive false, true, false and
	/// so on, one value per second.
	/// </summary>
	IEnumerator UpdateChangeMemberInfo()
	{
			// 初期状態がfalseのため、最初の表示はtrueから
		bool isFameShow = true;
		while(true)
		{
			yield return new WaitForSeconds(memberInfoSwitchPitch);
			
			//名声とレート数値の表示を切り替える
			isFameShow = !isFameShow;
			
			TeamLeftInfo.OnChangeMemberInfo(isFameShow);
			TeamRightInfo.OnChangeMemberInfo(isFameShow);
		}
	}
}
