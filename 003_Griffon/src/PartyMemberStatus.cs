/*
 * Shows one party member's row in the battle HUD: name, job icon, HP gauge, conditions, NPC mark,
 * typing indicator and, for dead members, a respawn button. Assigning Target drives the row: it
 * shows or hides the row, looks up the member's BattleData by object id and refreshes every part.
 * The character may not exist yet, so the creation notification fills in BattleData later, and
 * Update polls HP and death state each frame. Chat, stack item changes and character creation
 * arrive through subscriptions made in Awake and removed in OnDestroy.
 */
using UnityEngine;
using Game.Action;
using Solleren.Griffon.Network;
using Griffon.Models;
using Griffon.mission_protocol;
using Game.Manager;

public class PartyMemberStatus : GriffonBehaviour
{
	/// <summary>
	/// 名前Label
	/// </summary>
	[SerializeField]
	private UILabel nameLabel;

	/// <summary>
	/// HPゲージ
	/// </summary>
	[SerializeField]
	private BtlHPGauge hpGauge;

	/// <summary>
	/// 職Icon
	/// </summary>
	[SerializeField]
	private UIJobIcon jobIcon;

	/// <summary>
	/// ListItem
	/// </summary>
	[SerializeField]
	private UILineUpItem listItem;

	/// <summary>
	/// 状態異常一覧
	/// </summary>
	[SerializeField]
	private ConditionIconList condition;
	
	/// <summary>
	/// 死亡時のリスポーンボタン
	/// </summary>
	[SerializeField]
	private GameButton continueButton;

	/// <summary>
	/// 死亡時のリスポーンボタン - 継続院の院モード
	/// </summary>
	[SerializeField]
	private GameObject continueCoinRoot;

	/// <summary>
	/// 死亡時のリスポーンボタン - 石モード
	/// </summary>
	[SerializeField]
	private GameObject continueStoneRoot;

	/// <summary>
	/// 死亡時に画面外にいる場合の吹き出し表示制御
	/// </summary>
	[SerializeField]
	private UICloseByPassageTime speachBalloon;

	/// <summary>
	/// 死亡時に画面外にいる場合に表示するメッセージ
	/// </summary>
	[SerializeField]
	private UITextFrame speachText;

	/// <summary>
	/// 色判定
	/// </summary>
	[SerializeField]
	private ChildWidgetColorModification colorMod;

	/// <summary>
	/// NPC判定用アイコンのRootのGameObject
	/// </summary>
	[SerializeField]
	private GameObject NPCIcon;

	/// <summary>
	/// メッセージ入力中アイコン
	/// </summary>
	[SerializeField]
	private GameObject NowWritingRoot;

	/// <summary>
	/// 通常時の値
	/// </summary>
	[SerializeField]
	private float defaultColor = 1;
	
	/// <summary>
	/// hp0時色
	/// </summary>
	[SerializeField]
	private float deadColor = 0.5f;
	
	/// <summary>
	/// Set when a non-null Target is assigned and cleared when Target is set to null.
	/// </summary>
	private bool m_isSetTarget;

	public int LineupIndex
	{
		get
		{
			return this.listItem.m_listIndex;
		}
		set
		{
			this.listItem.m_listIndex = value;
		}
	}

	private BattleData targetBattleData;
	private ActionPartyManager.MemberInfo targetMemberInfo;

	/// <summary>
	/// 対象.
	/// </summary>
	public ActionPartyManager.MemberInfo Target
	{
		get
		{
			return targetMemberInfo;
		}
		set
		{
			targetMemberInfo = value;
			Hide(targetMemberInfo == null);

			if (targetMemberInfo != null)
			{
				// UpdateBattleData runs first because the status and condition refreshes read
				// targetBattleData; if the character has not spawned yet, they return early and
				// notify_create_character completes them later.
				UpdateBattleData();
				UpdateStatus();
				UpdateIcon();
				UpdateName();
				UpdateCondition();
				UpdateNPCIcon();
				m_isSetTarget = true;
			}
			else
			{
				m_isSetTarget = false;
			}
		}
	}

	/// <summary>
	/// 起動時実行.
	/// </summary>
	void Awake()
	{
		BtlUIMain btlUIMain = MonoInstance<BtlUIMain>.GetInstance();
		if (btlUIMain != null)
		{
			btlUIMain.notify_create_character += new System.Action<BattleData, bool, bool, bool>(notify_create_character);
			btlUIMain.NotifyReceiveChat += OnReceiveChat;
		}
		StackItemModel.Get().OnChange += OnUpdateStackItem;
		UIUtility.SetActive(NowWritingRoot, false);
	}

	/// <summary>
	/// チャットを受信した時の処理
	/// </summary>
	/// <param name="battle_data"></param>
	/// <param name="message"></param>
	void OnReceiveChat(PlayerBattleData battle_data, string message)
	{
		// The balloon opens only for a message from this row's player, only while the row is
		// active in the hierarchy, and only when that player's character is outside the screen.
		if (this.targetBattleData == null)
			return;
		if (this.targetBattleData.PlayerID != battle_data.PlayerID)
			return;
		if (!this.gameObject.activeInHierarchy)
			return;
		// 画面に表示されていない時のみ吹き出しを表示
		if (!BtlUIMain.IsInsideScreen(battle_data.CachedTransform.position))
		{
			this.speachText.Text = message;
			WindowBase.OpenWnd(this.speachBalloon);
		}
	}

	void OnUpdateStackItem(StackItemModel model)
	{
		this.UpdateStatus();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	void Update()
	{
		UpdateStatus();
		if (m_isSetTarget && targetMemberInfo == null)
		{
			Hide(true);
		}
	}

	/// <summary>
	/// 終了時.
	/// </summary>
	void OnDestroy()
	{
		BtlUIMain btlUIMain = MonoInstance<BtlUIMain>.GetInstance();
		if (btlUIMain != null)
		{
			btlUIMain.notify_create_character -= new System.Action<BattleData, bool, bool, bool>(notify_create_character);
			btlUIMain.NotifyReceiveChat -= this.OnReceiveChat;
		}
		StackItemModel.Get().OnChange -= this.OnUpdateStackItem;
	}

	/// <summary>
	/// ステータス表示更新.
	/// </summary>
	private void UpdateStatus()
	{
		if (targetBattleData == null)
		{
			return;
		}

		if (hpGauge == null)
		{
			return;
		}

		// Gauge values are written only when they differ from the gauge's current value as an int,
		// so a steady HP does not reassign the gauge every frame.
		int Max = targetBattleData.MaxHp;

		if (Max != (int)hpGauge.Max)
		{
			hpGauge.Max = Max;
		}

		if (targetBattleData.NowHp != (int)hpGauge.Next)
		{
			hpGauge.Next = targetBattleData.NowHp;
		}

		// Death colouring and the continue button are refreshed only once the character's state
		// controller exists. A dead member's row gets deadColor (0.5 by default) for red, green
		// and blue, and a living one gets defaultColor (1).
		if (targetBattleData.StateCtrl != null)
		{
			bool isDead = targetBattleData.IsDead;

			if (colorMod != null)
			{
				float colorNum = isDead ? deadColor : defaultColor;
				colorMod.m_enable = true;
				colorMod.r = colorNum;
				colorMod.g = colorNum;
				colorMod.b = colorNum;
			}

			UpdateContinueButton(isDead);
		}

		UIUtility.SetActive(this.NowWritingRoot, this.targetBattleData.privateFlag.IsNowWriting);
	}

	/// <summary>
	/// 継続院ボタンを表示制御
	/// </summary>
	/// <param name="isDead"></param>
	void UpdateContinueButton(bool isDead)
	{
		// Nothing changes for a character whose IsNpcPlayer is false; otherwise the button follows
		// the death state, and while dead exactly one of the coin and stone roots is shown.
		if (continueButton == null || !this.targetBattleData.IsNpcPlayer)
		{
			return;
		}

		if (continueButton.gameObject.IsActiveInHierarchy() != isDead)
		{
			continueButton.gameObject.SetActive(isDead);
		}

		bool hasContinueCoin = this.HasContinueCoin();
		UIUtility.SetActive(this.continueCoinRoot, isDead && hasContinueCoin);
		UIUtility.SetActive(this.continueStoneRoot, isDead && !hasContinueCoin);
	}

	/// <summary>
	/// アイコン更新.
	/// </summary>
	private void UpdateIcon()
	{
		if (targetMemberInfo == null)
		{
			return;
		}

		if (jobIcon == null)
		{
			return;
		}

		jobIcon.SetJob((JOB)targetMemberInfo.PlayerInfo.avatar.avatar[3]);
	}

	/// <summary>
	/// 名前更新.
	/// </summary>
	private void UpdateName()
	{
		if (targetMemberInfo == null)
		{
			return;
		}

		if (nameLabel == null)
		{
			return;
		}

		nameLabel.text = targetMemberInfo.PlayerInfo.personaldata.name;
	}

	/// <summary>
	/// 状態異常更新.
	/// </summary>
	private void UpdateCondition()
	{
		if (targetBattleData == null)
		{
			return;
		}

		if (condition == null)
		{
			return;
		}

		condition.SetTarget(targetBattleData);
	}

	/// <summary>
	/// 情報更新.
	/// </summary>
	private void UpdateBattleData()
	{
		if (targetMemberInfo == null)
		{
			return;
		}

		targetBattleData = CharaManager.GetInstance().GetCharacterData(targetMemberInfo.PlayerInfo.objectid);
	}

	/// <summary>
	/// NPC判定用アイコンの更新
	/// </summary>
	private void UpdateNPCIcon()
	{
		if (this.NPCIcon == null)
		{
			return;
		}

		this.NPCIcon.SetActive(this.targetMemberInfo.PlayerInfo.playertype == (uint)enum_playertype.npc);
	}

	/// <summary>
	/// 非表示制御.
	/// </summary>
	/// <param name="hide">非表示.</param>
	private void Hide(bool hide)
	{
		gameObject.SetActive(!hide);
		// Both hiding and showing close the chat balloon and hide the continue button, so a
		// reassigned row starts without them.
		speachBalloon.Hide(true);
		continueButton.gameObject.SetActive(false);
	}

	/// <summary>
	/// キャラ生成通知.
	/// </summary>
	/// <param name="btl_data">対象.</param>
	/// <param name="is_self">自己判定.</param>
	/// <param name="is_party">パーティー判定.</param>
	/// <param name="is_enemy">敵判定.</param>
	void notify_create_character(BattleData btl_data, bool is_self, bool is_party, bool is_enemy)
	{
		// Only a party character that is not the local player and whose object id matches this
		// row's member updates the row, binding the new BattleData and its conditions.
		if (!is_party)
		{
			return;
		}

		if (is_self)
		{
			return;
		}

		if (targetMemberInfo == null)
		{
			return;
		}

		if (targetMemberInfo.PlayerInfo.objectid != btl_data.ObjectID)
		{
			return;
		}

		targetBattleData = btl_data;

		UpdateCondition();
	}

	void OnClickContinue()
	{
		if (this.targetBattleData == null)
			return;
		// Coins take priority: the coin request is sent when any continue coin is held, otherwise
		// the stone respawn request is sent when a stone is held, and nothing is sent when neither
		// is held.
		if (this.HasContinueCoin())
		{
			NetworkManager.SenderCL((SenderClient sender) =>
			{
				sender.Senduse_continuecoin(targetBattleData.ObjectID);
			});
		}
		else if (StackItemModel.Get().HasStone())
		{
			NetworkManager.SenderCL((SenderClient sender) =>
			{
				sender.Senduse_stone_respawn(targetBattleData.ObjectID);
			});
		}
	}

	bool HasContinueCoin()
	{
		StackItemModelInfo stackItem = StackItemModel.Get().GetInfo(Solleren.Griffon.Network.STACKED_ITEM_CODE.STACK_ITEM_CONTINUE);
		// A missing stack entry counts as no coins.
		if (stackItem == null)
			return false;
		return stackItem.Count != 0;
	}
}
