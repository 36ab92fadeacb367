using UnityEngine;

/// <summary>
/// ガチャ ラインナップ最高確率 部位選択.
/// </summary>
public class UIGachaLineupSelectPosition : WindowBase
{
	/// <summary>
	/// 頭
	/// </summary>
	[SerializeField]
	private GameButton headButton;
	
	/// <summary>
	/// 体
	/// </summary>
	[SerializeField]
	private GameButton bodyButton;
	
	/// <summary>
	/// 足
	/// </summary>
	[SerializeField]
	private GameButton legButton;
	
	/// <summary>
	/// 右武器
	/// </summary>
	[SerializeField]
	private GameButton weaponRightButton;
	
	/// <summary>
	/// 左武器
	/// </summary>
	[SerializeField]
	private GameButton weaponLeftButton;
	
	/// <summary>
	/// アクセサリー
	/// </summary>
	[SerializeField]
	private GameButton accessoryButton;
	
	/// <summary>
	/// 合成
	/// </summary>
	[SerializeField]
	private GameButton mixButton;

	/// <summary>
	/// ボタンの並びの表示
	/// </summary>
	[SerializeField]
	private UILineUp buttonLineup;
	
	/// <summary>
	/// 決定ボタン
	/// </summary>
	[SerializeField]
	private GameButton decisionButton;
	
	/// <summary>
	/// 選択されたボタンのID
	/// </summary>
	private int SelectID;

	/// <summary>
	/// 合成を有効にするかどうか
	/// </summary>
	public bool IsEnableMix
	{
		get;
		set;
	}

	/// <summary>
	/// アクセサリを有効にするかどうか
	/// </summary>
	public bool IsEnableAccessory
	{
		get;
		set;
	}
	
	/// <summary>
	/// 初期化処理
	/// </summary>
	private void Awake()
	{ }
	
	/// <summary>
	/// ウィンドウを開いた時の処理
	/// </summary>
	public override void Open()
	{
		base.Open();
		
		// モデルから情報取得.
		var model = Griffon.Models.GachaModel.Get();

		// 現在の選択状態を参照して選択.
		this.UpdatePositionSelect( model.LineupPositionSelect );

		// ボタンの配列.
		var buttons = this.GetPositionButtons();

		// Mix and accessory are shown or hidden before Reposition so the layout closes the gaps
		// left by hidden buttons.
		this.mixButton.gameObject.SetActive( IsEnableMix );
		this.accessoryButton.gameObject.SetActive( this.IsEnableAccessory );
		this.buttonLineup.Reposition();

		// During the lottery tutorial every position button is locked so the selection cannot
		// change.
		if (Griffon.Models.TutorialProgressionModel.IsDuringLot)
		{
			// すべてロックする
			foreach (GameButton button in buttons)
			{
				button.SetButtonLock(true);
			}
		}
		else
		{
			// すべてロックを解除する
			foreach (GameButton button in buttons)
			{
				button.SetButtonLock(false);
			}
		}
	}

	protected override void Opened()
	{
		base.Opened();
		EventTriggerExtensions.Event_Gacha_Enter_PremiumLineupSelect(
			new EventTrigger(new Griffon.EventPremiumLineupSelect(Griffon.EventPremiumLineupSelect.SelectType.Position)));
	}

	public override void Close()
	{
		base.Close();
		EventTriggerExtensions.Event_Gacha_Exit_PremiumLineupSelect(
			new EventTrigger(new Griffon.EventPremiumLineupSelect(Griffon.EventPremiumLineupSelect.SelectType.Position)));
	}

	/// <summary>
	/// 部位が選択された（モデル側は更新しない）.
	/// </summary>
	/// <param name="select_id">選択されたID</param>
	private void UpdatePositionSelect(int select_id)
	{
		SelectID = select_id;
		// The change event fires on every selection, including the initial one set on Open from
		// the model.
		EventTriggerExtensions.Event_Gacha_Change_PremiumLineupSelect(
			new EventTrigger(new Griffon.EventChangePremiumLineupSelect(SelectID)));

		GameButton[] buttons = this.GetPositionButtons();
		
		// These ids line up by index with GetPositionButtons; reordering either one without the
		// other moves the highlight to the wrong button.
		int[] ids = new int[]
		{
			100000,
			200000,
			300000,
			400000,
			500000,
			600000,
			900000,
		};

		for(int i = 0, length = buttons.Length; i < length; ++i)
		{
			buttons[i].SetButtonSelect(ids[i] == SelectID);
		}
		this.UpdateDecisionButton();
	}

	/// <summary>
	/// 部位選択ボタンを取得する
	/// </summary>
	/// <returns></returns>
	private GameButton[] GetPositionButtons()
	{
		// ボタンの配列.
		return new GameButton[]
			{
				this.headButton,
				this.bodyButton,
				this.legButton,
				this.weaponLeftButton,
				this.weaponRightButton,
				this.accessoryButton,
				this.mixButton,
			};
	}

	// -----------------------------------
	// モデルへの操作

	/// <summary>
	/// 頭を選択する.
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnSelectHead(GameObject gameobject)
	{
		this.UpdatePositionSelect(100000);
	}
	
	/// <summary>
	/// 体を選択する.
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnSelectBody(GameObject gameobject)
	{
		this.UpdatePositionSelect(200000);
	}

	/// <summary>
	/// 足を選択する.
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnSelectLeg(GameObject gameobject)
	{
		this.UpdatePositionSelect(300000);
	}

	/// <summary>
	/// 武器左を選択する.
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnSelectWeaponLeft(GameObject gameobject)
	{
		this.UpdatePositionSelect(400000);
	}

	/// <summary>
	/// 武器右を選択する.
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnSelectWeaponRight(GameObject gameobject)
	{
		this.UpdatePositionSelect(500000);
	}

	/// <summary>
	/// アクセサリを選択する.
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnSelectAccessory(GameObject gameobject)
	{
		this.UpdatePositionSelect(600000);
	}

	/// <summary>
	/// 合成を選択する.
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnSelectMix(GameObject gameobject)
	{
		this.UpdatePositionSelect(900000);
	}

	// -------------------------------
	// ロジック内部処理

	/// <summary>
	/// 決定ボタンの有効性を更新.
	/// </summary>
	private void UpdateDecisionButton()
	{
		// 未選択の場合はロック.
		this.decisionButton.SetButtonLock(SelectID == 0);
	}

	/// <summary>
	/// 決定ボタンが選択された
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnDecision(GameObject gameobject)
	{
		// サブ職で、オトモを選択している時だけ通知
		var lotteryModel = Griffon.Models.GachaModel.Get();
		// Choosing position 600000 while the sub flag is set asks for confirmation; OK clears the
		// sub flag before committing, Cancel changes nothing.
		if (lotteryModel.LineupPositionSub && (SelectID == 600000) )
		{
			// ダイアログ表示
			CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(63, 1007),
			() =>
			{// OKコールバック
				lotteryModel.LineupPositionSub = false;
				this.PositionDecision();
			},
			() =>
			{// CANCELコールバック
				// 何もしない
			});
		}
		else
		{
			this.PositionDecision();
		}
	}

	// 決定された時の処理
	private void PositionDecision()
	{
		var lotteryModel = Griffon.Models.GachaModel.Get();
		// The model is written first and then notified, so listeners read the new position.
		lotteryModel.LineupPositionSelect = (int)SelectID;
		lotteryModel.NotifyLineupSelectUpdate();
		this.Close();
	}

	// -----------------------------------
	// ボタン押下イベント

	/// <summary>
	/// 戻るボタンイベント
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnBack(GameObject gameobject)
	{
		// 戻る
		this.Close();
	}
}
