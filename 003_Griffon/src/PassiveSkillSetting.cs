/*
 * Equip window with ItemNum slots, built in Awake and refreshed from PassiveSkillModel whenever
 * its skill list or selection changes. Open first requests the skill list from the server and
 * opens only in the callback. Clicking a slot opens PassiveSkillList for that slot. The chosen
 * skill is merged with the other slots into a new list of codes, which is sent to
 * SelectPassiveSkill.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;

/// <summary>
/// パッシブスキルの装備のウィンドウのスクリプト.
/// </summary>
public class PassiveSkillSetting : WindowBase
{
    [SerializeField]
    private UILineUp itemRoot;

    [SerializeField]
    private GameObject itemPrefab;

    /// <summary>
    /// One slot component per index, filled in Awake.
    /// </summary>
    PassiveSkillItem[] items;
    /// <summary>
    /// Slot whose list window is open; OnDecide reads it.
    /// </summary>
    PassiveSkillItem selectedItem;

    /// <summary>
    /// パッシブスキルの表示出来る最大個数.
    /// </summary>
    [SerializeField]
    int ItemNum = 5;

    void Awake()
    {
        items = new PassiveSkillItem[ItemNum];

        // パッシブスキル一覧の表示のプレハブから各item.
        // 最大でItemNum個表示したいので、その数だけプレハブを生成.
        var dstTransform = itemRoot.transform;
        for ( int index=0; index<ItemNum; ++index ) {

            // ScrollViewにぶら下がるように生成.
            var item = (GameObject)(GameObject.Instantiate(itemPrefab));
            var parentTransform = item.transform;
            // Resets the local transform so the clone sits under the line-up with no leftover
            // offset, rotation or scale.
            parentTransform.parent = dstTransform;
            parentTransform.localPosition = Vector3.zero;
            parentTransform.localRotation = Quaternion.identity;
            parentTransform.localScale = Vector3.one;

            // UILineUpItemのIndexを設定しておく.
            var itemComponent = item.GetComponent<UILineUpItem>();
            itemComponent.m_listIndex = index;

            items[index] = item.GetComponent<PassiveSkillItem>();
            items[index].OnClickItem += OnClickItem;
        }
        itemRoot.Reposition();

        var passiveModel = PassiveSkillModel.Myself;
        // Both events refresh every slot; OnDestroy removes these handlers.
        passiveModel.OnChangeList += OnChangeModel;
        passiveModel.OnChangeSelected += OnChangeModel;
    }

    void OnDestroy()
    {
        var passiveModel = PassiveSkillModel.Myself;
        passiveModel.OnChangeList -= OnChangeModel;
        passiveModel.OnChangeSelected -= OnChangeModel;
    }

    /// <summary>
    /// 所有しているパッシブスキルの情報を更新した時か、
    /// 装備するパッシブスキルを変更した時に実行する処理をここに記述.
    /// </summary>
    /// <param name="model">PassiveSkillModel.</param>
    private void OnChangeModel(PassiveSkillModel model)
    {
        // Local list of equipped entries, separate from the items field that holds the slot
        // components.
        var items = model.GetSelected();
        for ( int i=0; i<ItemNum; ++i ) {
            PassiveSkillData data = null;
            int? level = null;

            // Slots past the equipped count, or with null entries, are shown empty.
            if ( ( i < items.Count ) && items[i] != null ) {
                data = PassiveSkillTableHelper.GetPassiveSkillData(items[i].Code);
                level = items[i].Level;
            }

            this.items[i].SetPassiveSkill(data, level, true, true, false);
        }
    }

    /// <summary>
    /// ウィンドウを開きます.
    /// パッシブスキル一覧の情報がサーバーから取得出来てから開きます.
    /// </summary>
    public override void Open()
    {
        PassiveSkillModel.Myself.RequestPassiveSkillList(() =>
        {
            ImplementOpen();
        });
    }

    /// <summary>
    /// ウィンドウを開きます.
    /// </summary>
    private void ImplementOpen()
    {
        base.Open();
    }

    /// <summary>
    /// 装備するパッシブスキルを選択する時にクリックされた際の処理.
    /// ダイアログを開きます.
    /// </summary>
    /// <param name="item">Item.</param>
    private void OnClickItem(PassiveSkillItem item)
    {
        WindowManager.PerformedToCreateAndWindow<PassiveSkillList>(window =>
        {
            selectedItem = item;
            window.CurrentData = item.Info;
            // Removing before adding keeps a single subscription if the list window is reused.
            window.OnDecide -= this.OnDecide;
            window.OnDecide += this.OnDecide;
            window.Open();
        }, Window.WindowIndex.PassiveSkillList);
    }

    /// <summary>
    /// 装備するパッシブスキルをダイアログから選んだ際の処理.
    /// </summary>
    /// <param name="decidedItem">Decided item.</param>
    private void OnDecide(PassiveSkillData decidedItem)
    {
        var model = PassiveSkillModel.Myself;
       
        // まずは下記処理の都合上、選択したアイテムのデータを保存しておく.
        var orgItemList = new System.Collections.Generic.List<int?>(ItemNum);
        PassiveSkillData replaceData = null;

        // The first pass keeps the clicked slot's current skill for the swap below.
        for ( int i=0; i < ItemNum; ++i ) {
            // 選択したアイテムのデータを保存しておく.
            if ( selectedItem == items[i] ) {
                replaceData = items[i].Info;
                break;
            }
        }

        // この時点では選択したアイテムと変更するパッシブスキルの情報は
        // まだ更新されていないので,
        // ダイアログから選んだもので自分の空じゃないパッシブスキルと同じだった場合は、選択したアイテムのデータで置き換える.
        for ( int i=0; i < ItemNum; ++i ) {
            

            var data = items[i].Info;
            // 自分を参照して、同じダイアログから選択したパッシブスキルのデータだった場合は外す.
            if ( selectedItem == items[i] ) {
                // Choosing the skill the slot already holds removes it.
                data = ( decidedItem != data ) ? decidedItem : null;
            }
            else if ( data == decidedItem ) {
                // Swap: another slot holding the chosen skill receives the clicked slot's old
                // skill. With slots [A, B, empty] and slot 0 clicked, choosing B gives [B, A,
                // empty], choosing A gives [empty, B, empty], and choosing C gives [C, B, empty].
                data = replaceData;
            }
            orgItemList.Add((data != null) ? (int?)data.code : null);
        }
        
        // One code per slot in slot order, with null for an empty slot.
        model.SelectPassiveSkill(orgItemList);
    }

    /// <summary>
    /// ウィンドウを閉じる時に実行する処理.
    /// </summary>
    private void OnClickClose()
    {
        this.Close();

        // スキルメニュー遷移
        GameMainObject.GoToSkillMenu();
    }
}
