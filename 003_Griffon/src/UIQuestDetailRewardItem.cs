/*
 * Shows one quest reward cell as an equipment item, a stack item or an empty box. Each setter
 * looks the item up in its table, fills whichever name, count, icon and info parts are assigned,
 * switches the other kind's object off and unlocks the button. When the id is missing or unknown,
 * it falls back to SetupEmpty instead. The setters also record which id was shown, and
 * OnItemSelect uses it to open the matching detail window. Every serialized part is optional and
 * skipped when unassigned.
 */
using UnityEngine;
using Griffon;
using GriffonData;

/// <summary>
/// クエスト詳細情報の報酬の各種アイテム
/// </summary>
public class UIQuestDetailRewardItem : GriffonBehaviour
{
	/// <summary>
	/// ラベル
	/// </summary>
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel countLabel;

	/// <summary>
    /// アイテムアイコンを描画するためのアイテム
    /// </summary>
    [SerializeField]
    private UIItemIconRoot equipIconRoot;
    [SerializeField]
    private UIStackItemIconRoot stackIconRoot;

	[SerializeField]
	private GameObject equipObject;
	[SerializeField]
	private GameObject stackObject;

	/// <summary>
    /// アイテム情報
    /// </summary>
    [SerializeField]
    private ItemBasic equipInfo;
    [SerializeField]
    private UIStackItemInfo stackInfo;

	/// <summary>
    /// アイテムボタン
    /// </summary>
    [SerializeField]
    private GameButton selectButton;
    /// <summary>
    /// At most one of these two is set: each setter fills one and clears the other, and SetupEmpty
    /// clears both.
    /// </summary>
    private int? equipItemID;
    private int? stackItemCode;

	/// <summary>
    /// アイテム名称の表示可能サイズ
    /// </summary>
    [SerializeField]
    private int nameLengthLimit = 5;

    /// <summary>
    /// 装備アイテムを設定する
    /// </summary>
	/// <param name="item_id"></param>
    public void SetEquipItem(int item_id)
    {
        // Without a count, the count label is left blank.
        SetEquipItem(item_id, null);
    }

	/// <summary>
	/// 装備アイテムを設定する
	/// </summary>
	/// <param name="item_id"></param>
	/// <param name="count"></param>
    public void SetEquipItem(int item_id, int? count)
    {
        // An id of 0, or one the equipment table does not know, shows the empty box.
        if (item_id != 0)
        {
            var item = EquipmentItemTableHelper.GetEquipItem(item_id);
            if (item != null)
            {
                SetName(item.name);
                SetCount(count);

                equipItemID = item_id;
                stackItemCode = null;

                
			if (equipObject != null)
			    equipObject.SetActive(true);

				if (equipIconRoot != null)
				{
                    equipIconRoot.SetItem(item);
					equipIconRoot.SetIconActivate(true);
                }

				if (equipInfo != null)
				    equipInfo.SetTableItemOnly(item, false);

                

				if (stackObject != null)
					stackObject.SetActive(false);

                if (selectButton != null)
                    selectButton.SetButtonLock(false);

                return;
            }
        }

        SetupEmpty();
    }

    /// <summary>
    /// スタックアイテムを設定する
    /// </summary>
    /// <param name="item"></param>
    public void SetStackItem(QuestTableItem.BountyStackItem item)
    {
        // The bounty item's code and count are passed on; a null code shows the empty box.
        SetStackItem(item.code, item.count);
    }

    /// <summary>
    /// スタックアイテムを設定する
    /// </summary>
	/// <param name="code"></param>
    /// <param name="count"></param>
    public void SetStackItem(int? code, int count)
    {
        if (code != null)
        {
            var item = StackedItemTableHelper.GetStackItem(code.Value);
            if (item != null)
            {
                SetName(item.name);
                SetCount(count);

                equipItemID = null;
                stackItemCode = code;

				if (stackObject != null)
					stackObject.SetActive(true);

                if (stackIconRoot != null)
				{
					stackIconRoot.SetItem(item.Icon);
                    stackIconRoot.SetIconActivate(true);
                }

                if (stackInfo != null)
				    stackInfo.SetItem(item);

                if (equipObject != null)
                    equipObject.SetActive(false);

				if (selectButton != null)
					selectButton.SetButtonLock(false);

				return;
            }
        }

        SetupEmpty();
    }

    /// <summary>
    /// 空のボックスとして表示
    /// </summary>
	private void SetupEmpty()
    {
        SetName(string.Empty);
        SetCount(null);

        equipItemID = null;
        stackItemCode = null;

		if (stackObject != null)
			stackObject.SetActive(false);

        if (stackIconRoot != null)
            stackIconRoot.SetIconActivate(false);

        if (equipIconRoot != null)
            equipIconRoot.SetIconActivate(false);

		if (equipObject != null)
			equipObject.SetActive(false);

		// A locked button, together with both ids cleared, means selecting the empty box opens
		// nothing.
		if (selectButton != null)
			selectButton.SetButtonLock(true);
	}

    /// <summary>
    /// アイテム名をセットする
    /// </summary>
    /// <param name="name"></param>
    private void SetName(string name)
    {
        if (nameLabel == null)
            return;

        // Names are cut to nameLengthLimit by UITextAnalysis.LengthLimit; the limit is 5 unless
        // changed in the inspector.
        nameLabel.text = UITextAnalysis.LengthLimit(name, nameLengthLimit);
    }

    /// <summary>
    /// 数をセットする
    /// </summary>
    /// <param name="count"></param>
    private void SetCount(int? count)
    {
        if (countLabel == null)
            return;
        
		// A null count blanks the label; a count of 3 is shown as 3.
		if (count == null)
			countLabel.text = string.Empty;
		else
		    countLabel.text = count.Value.ToString();
	}

    /// <summary>
    /// アイテムを押された場合の処理
    /// </summary>
    private void OnItemSelect(GameObject gameobject)
    {
        // Equipment is checked first. The item is looked up again by the stored id when the detail
        // window is created.
        if (equipItemID != null)
        {
            WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
                window =>
                {
	                window.Open(EquipmentItemTableHelper.GetEquipItem(equipItemID.Value));
                },
                Window.WindowIndex.ItemDetail);
        }
        else if (stackItemCode != null)
        {
            WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
                window =>
                {
                    window.Open(StackedItemTableHelper.GetStackItem(stackItemCode.Value));
                },
                Window.WindowIndex.ItemDetail);
        }
    }
}
