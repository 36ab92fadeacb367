/*
 * Skill tree window: it points the shared skill tree model at a character, shows that character's
 * skill points, the tree and the selected skill's details, and redraws all three whenever the
 * model raises OnChangeAll. A click on a tree icon selects that node for the details panel. Slot
 * setting runs as coroutines: a slot window picks a slot index, then the next click on a learnt
 * skill, or the cancel button, ends the selection, after which the skill is written to that slot
 * and sent. The onSetSkillSlot and onSkillSelectCancel hooks are set only during that wait and are
 * cleared after it.
 */
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using GriffonData;
using System;
using System.Collections;
using UnityEngine;

// スキルツリーのウィンドウ
public class UISkill : WindowBase
{
	[SerializeField]
	private UILabel NowSkillPoint;

	[SerializeField]
	private UISelectSkillInfo SelectedSkillInfo;

	[SerializeField]
	private UISkillTree SkillTree;

	[SerializeField]
	private GameButton SetModeSwitch;

	[SerializeField]
	private GameButton LearningButton;

	[SerializeField]
	private UIPanel TreePanel;

	[SerializeField]
	private UISkillReset SkillReset;

	[SerializeField]
	private GameObject SettingInfoRoot;

	[SerializeField]
	private Animation TreeDraggableAreaAnim;

	[SerializeField]
	private GameObject[] UserControlObjects;

	private UISkillTree skillTree
	{
		get;
		set;
	}

	// ツリー上で選択されたスキル
	private BuildupSkillNode activeSkillNode;

	// スキルセットのフック
	private Func<BuildupSkillNode, bool> onSetSkillSlot;

	// スキル選択キャンセル時のアクション
	private Action onSkillSelectCancel;

	// スキルメニューを閉じた時のアクション
	private Action onSkillMenuClose;

	// 初期化
	private void Start()
	{
		// Subscribed here and removed in OnDestroy, so model changes redraw this window for its
		// whole lifetime, not only while it is open.
		SkillTreeBuildModel.Myself.OnChangeAll += this.OnUpdateSkill;
	}

	// 破棄
	private void OnDestroy()
	{
		SkillTreeBuildModel.Myself.OnChangeAll -= this.OnUpdateSkill;
	}

	// セットアップ
	public void SetupModel()
	{
		// Passes a null target, enables user controls and sets no close action.
		SetupModel(null, true, null);
	}

	// セットアップ
	// @note info: スキルツリーの表示対象
	public void SetupModel(CharacterInfo info, bool userControl, Action closeAction)
	{
		// スキルツリーの表示対象設定
		SkillTreeBuildModel.SkillTreeTarget = info;

		// 所持スキルポイント表示
		NowSkillPoint.text = SkillTreeBuildModel.SkillTreeTarget.SkillPoint.ToString();

		// ツリー表示＆選択中ノード更新
		SkillTreeBuildModel model = SkillTreeBuildModel.Myself;
		// Refresh and the clearing of viewing flags happen before the Attack root is picked, so
		// that root is the only node left marked IsNowViewing.
		model.Refresh();
		model.ResetAllNodeNowViewingStatus();
		this.activeSkillNode = model.GetRootSkill(SkillTreeNode.AncestryType.Attack);
		if (this.activeSkillNode != null)
		{
			this.activeSkillNode.IsNowViewing = true;
		}
		// スキル詳細
		this.SelectedSkillInfo.Setup(this.activeSkillNode);
		// スキルツリー
		this.SkillTree.Setup(this, model);

		// Each listed object is shown or hidden together by userControl; a null array skips this
		// step.
		if (UserControlObjects != null)
		{
			for (int i = 0; i < UserControlObjects.Length; i++)
			{
				UserControlObjects[i].SetActive(userControl);
			}
		}

		// A non-null close action replaces the default return path in OnBackHome.
		this.onSkillMenuClose = closeAction;
	}

	/// <summary>
	/// スキル情報を更新
	/// </summary>
	private void OnUpdateSkill(SkillTreeBuildModel model)
	{
		// 表示対象スキル情報のを更新
		this.SelectedSkillInfo.OnUpdateSkill();
		// ツリー表示情報を更新
		this.SkillTree.OnUpdateSkill();
		// 所持ポイントを表示
		this.NowSkillPoint.text = SkillTreeBuildModel.SkillTreeTarget.SkillPoint.ToString();
	}

	/// <summary>
	/// Method UISkillTree
	/// スキルツリー - スキルがクリックされたとき
	/// </summary>
	/// <param name="skillNode"></param>
	private void OnTreeIconClick(BuildupSkillNode skillNode)
	{
		// 登録処理
		if (null != onSetSkillSlot && false == this.onSetSkillSlot(skillNode))
		{
			// During slot selection the hook returns false for an unlearnt skill, so the click
			// neither selects nor redraws anything; a learnt skill is taken by the hook and is
			// still selected below.
			return;
		}

		// 選択中であれば何もしない
		if (this.SelectedSkillInfo.IsActiveNodeLocked)
		{
			// Clicks are ignored while the details panel is locked by its web view.
			return;
		}

		// Only one node carries IsNowViewing: the old node is cleared before the new one is set.
		if (this.activeSkillNode != null)
		{
			this.activeSkillNode.IsNowViewing = false;
		}
		this.activeSkillNode = skillNode;
		if (this.activeSkillNode != null)
		{
			this.activeSkillNode.IsNowViewing = true;
		}
		this.SelectedSkillInfo.Setup(this.activeSkillNode);
		this.SkillTree.OnUpdateSkillChange();
	}

	// ウィンドウを開く
	public override void Open()
	{
		ShopModel.Get().TalkType = ClerkTalkType.Skill;
		// バッジビューの値を保存
		UserInfoModel.Get().SaveSkillPointBadgeValue();

		base.Open();
		// BroadcastMessage calls OnOpen on every component of this object and its children that
		// defines it.
		base.BroadcastMessage("OnOpen");
		// Opening always starts outside slot-setting mode: the setting info is hidden, the
		// draggable area is animated back and the reset panel is hidden.
		this.SettingInfoRoot.SetActive(false);
		this.EnableSettingModeDraggableArea(false);
		this.SkillReset.gameObject.SetActive(false);

		UIUtility.ResetPanelPosition(TreePanel);

		//スキルメニューアイコン更新用フラグを初期化
		SettingsModel.UpdateNotification(SettingsModel.UpdatedNotification.NewSkill, false);
	}

	protected override void Opened()
	{
		base.Opened();
		//イベントトリガー「スキル詳細画面を開いた時」
		(new EventTrigger()).Event_Skill_Enter();
	}

	public override void Close()
	{
		base.Close();
		//イベントトリガー「スキル詳細画面を閉じた時」
		(new EventTrigger()).Event_Skill_Exit();
		// モデルをクリア
		SkillTreeBuildModel.SkillTreeTarget = null;
		// 依存ウィンドウの破棄
		WindowBase.CloseWnd(WindowManager.GetWindow(Window.WindowIndex.SkillLearning));
		WindowBase.CloseWnd(WindowManager.GetWindow(Window.WindowIndex.SkillLevelDetail));
		WindowBase.CloseWnd(WindowManager.GetWindow(Window.WindowIndex.ExSkillLevelDetail));
		WindowBase.CloseWnd(WindowManager.GetWindow(Window.WindowIndex.SkillSlotChange));
	}

	protected override void Closed()
	{
		// Restores the mode switch and unlocks the learn button, even if slot selection was still
		// running when the window closed.
		SkillSetModeUISwitch(false);
		base.Closed();
	}

	/// スキルウィンドウを開く前の画面に戻る
	private void OnBackHome()
	{
		// 主にバトル画面で使われる．セットスキル数が満たない場合は警告する
		if (null != onSkillMenuClose)
		{
			// A supplied close action takes over entirely, and the slot check below is skipped.
			onSkillMenuClose();
		}
		else
		{
			StartCoroutine(CheckAndGotoBackHome());
		}
	}

	/// スキルメニュー画面へ戻る
	private IEnumerator CheckAndGotoBackHome()
	{
		if (!SkillTreeBuildModel.Myself.isFullSetSkillSlot())
		{
			// 0 means the dialog is still open, 1 means OK and 2 means Cancel; Cancel keeps this
			// window, while OK closes it and goes to the skill menu even with empty slots.
			int dialogResult = 0;
			CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(64u, 6u), () => dialogResult = 1, () => dialogResult = 2);
			while (0 == dialogResult)
			{
				yield return null;
			}
			if (2 == dialogResult)
			{
				yield break;
			}
		}
		Close();
		GameMainObject.GoToSkillMenu();
		yield break;
	}

	/// スキルのスロット
	private void OnSwitchSetMode()
	{
		this.StartCoroutine(this.SkillSlotSelect());
	}

	/// スキルをセットしないで戻るボタン
	private void OnClickSkillSetCancel()
	{
		if (null != onSkillSelectCancel)
		{
			// 登録解除イベントを送信
			(new EventTrigger()).Event_Skill_CancelSkillSet();
			onSkillSelectCancel();
		}
	}

	// スキルリセット
	private void OnSkillReset()
	{
		if (LearntSkillModel.Myself.IsSkillNonLearnt())
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(64u, 108u), delegate (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog)
			{
				dialog.Close();
			});
		}
		else
		{
			if (!SkillReset.IsOpen())
			{
				SkillReset.Setup();
				SkillReset.Open();
			}
		}
	}

	/// スキルに関するqaURLを開く
	private void OnOpenWebView()
	{
		WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.AwakeSkill));
	}

	/// スキルスロットの変更のUI処理
	private void SkillSetModeUISwitch(bool isSkillSetMode)
	{
		SetModeSwitch.gameObject.SetActive(!isSkillSetMode);
		this.LearningButton.SetButtonLock(isSkillSetMode);
	}

	/// スキルスロットのスロット選択
	private IEnumerator SkillSlotSelect()
	{
		// -1 marks that no slot was chosen; it stays -1 if the slot window closes without its
		// callback firing.
		int setSlot = -1;
		UISkillSlotChange slotWinodw = null;
		WindowManager.PerformedToCreateAndWindow(delegate (UISkillSlotChange window)
		{
			slotWinodw = window;
			slotWinodw.Setup(delegate (int index)
			{
				setSlot = index;
				slotWinodw.Close();
				//イベントトリガー「スキルセットパレットを選んだ時（UIから入力）」
				(new EventTrigger()).Event_Skill_SelectPallet();
			});
			slotWinodw.Open();
		}, Window.WindowIndex.SkillSlotChange);
		SkillSetModeUISwitch(true);
		// The window is created through a callback, so the coroutine first waits for it to exist
		// and then for it to close.
		while (slotWinodw == null)
		{
			yield return null;
		}
		while (slotWinodw.IsOpen())
		{
			yield return null;
		}
		if (setSlot == -1)
		{
			SkillSetModeUISwitch(false);
			yield break;
		}
		// Waiting on SkillSelect keeps set mode on until the chosen skill has been sent or the
		// selection is canceled.
		yield return this.StartCoroutine(SkillSelect(setSlot));
	}

	/// ツリーからのスキル選択
	private IEnumerator SkillSelect(int setSlot)
	{
		this.SettingInfoRoot.SetActive(true);
		this.EnableSettingModeDraggableArea(true);
		bool isSkillSelectCancel = false;
		BuildupSkillNode selectedSkill = null;
		onSetSkillSlot = (skill) =>
		{
			// Unlearnt skills are refused, so the selection keeps waiting.
			if (!skill.IsLearnt)
			{
				return false;
			}
			selectedSkill = skill;
			return true;
		};
		onSkillSelectCancel = () =>
		{
			isSkillSelectCancel = true;
		};
		while (!isSkillSelectCancel && null == selectedSkill)
		{
			yield return null;
		}
		// The hooks are cleared first so later tree clicks behave normally again.
		onSetSkillSlot = null;
		onSkillSelectCancel = null;
		this.SettingInfoRoot.SetActive(false);
		this.EnableSettingModeDraggableArea(false);
		if (null != selectedSkill)
		{
			SkillTreeBuildModel.Myself.SetSkillSlot(setSlot, selectedSkill);
			bool isSendEnd = false;
			// The event and the end of the wait happen only in the send callback; until it runs,
			// set mode stays on.
			SkillTreeBuildModel.Myself.SendSkillSlotUpdate(delegate
			{
				//イベントトリガー「スキルをセットパレットにセットした時（UIから入力）」
				(new EventTrigger(new EventSelectSkillParam(selectedSkill.masterSkillCode))).Event_Skill_SetSkill();
				isSendEnd = true;
			});
			while (!isSendEnd)
			{
				yield return null;
			}
		}
		this.SkillSetModeUISwitch(false);
		yield break;
	}

	private void EnableSettingModeDraggableArea(bool isSettingMode)
	{
		ActiveAnimation anim = null;
		if (isSettingMode)
		{
			anim = ActiveAnimation.Play(this.TreeDraggableAreaAnim, AnimationOrTween.Direction.Forward);
		}
		else
		{
			anim = ActiveAnimation.Play(this.TreeDraggableAreaAnim, AnimationOrTween.Direction.Reverse);
		}
		this.StartCoroutine(this.WaitAreaUpdateAnim(anim));
	}

	private IEnumerator WaitAreaUpdateAnim(ActiveAnimation anim)
	{
		// On every frame while the animation runs, and once after it ends, the clipping is set to
		// None and then back to the saved mode, so the mode is unchanged but assigned again.
		UIDrawCall.Clipping clipping = this.TreePanel.clipping;
		while (anim.enabled)
		{
			this.TreePanel.clipping = UIDrawCall.Clipping.None;
			this.TreePanel.clipping = clipping;
			yield return null;
		}
		this.TreePanel.clipping = UIDrawCall.Clipping.None;
		this.TreePanel.clipping = clipping;
		yield break;
	}
}
