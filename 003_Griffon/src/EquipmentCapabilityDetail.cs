/*
 * A window that shows a character's name, level, experience, battle power, war potential and max
 * HP, followed by one row per stat. Awake builds six rows from itemPrefab under itemRoot in a
 * fixed order. Setup then computes one BattleStatus and hands it to every row. Closing the window
 * through its close button also closes the root window; other ways of closing leave the root open.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 能力詳細画面.
/// </summary>
public class EquipmentCapabilityDetail : WindowBase
{
    [SerializeField]
    private UILabel nameLabel;

    [SerializeField]
    private UILabel levelLabel;

    [SerializeField]
    private UILabel warPotentialLabel;

    [SerializeField]
    private UILabel expLabel;

    [SerializeField]
    private UILabel battlePowerLabel;

    [SerializeField]
    private UILabel maxHpLabel;

    [SerializeField]
    private GameObject itemPrefab;
    [SerializeField]
    private UILineUp itemRoot;

    /// <summary>
    /// List index of the first row. Rows take consecutive indices, so with the default value of 10
    /// the six rows get 10 to 15.
    /// </summary>
    [SerializeField]
    private int listIndexBegin = 10;

    /// <summary>
    /// Set only by OnClickClose and cleared by Open. Closed reads it to decide whether to close the
    /// root window as well.
    /// </summary>
    private bool isCloseRoot;

    private List<EquipmentCapabilityDetailItem> itemList = new List<EquipmentCapabilityDetailItem>();

	private void Awake()
    {
        int listIndex = this.listIndexBegin;

        // 必要な能力値の順番.
        Solleren.Griffon.Network.STATUS[] sts = new Solleren.Griffon.Network.STATUS[]
        {
            Solleren.Griffon.Network.STATUS.ATK,
            Solleren.Griffon.Network.STATUS.M_ATTACK,
            Solleren.Griffon.Network.STATUS.DEF,
            Solleren.Griffon.Network.STATUS.M_DEFENCE,
            Solleren.Griffon.Network.STATUS.HIT,
            Solleren.Griffon.Network.STATUS.AVOID,
        };

        // スクロールしたいのでRootに設定.
        GameObject parent = this.itemRoot.gameObject;

        for (int i = 0; i < sts.Length; ++i)
        {
            // Each row is a new instance of the prefab, linked under the scrolling root.
            GameObject go = (GameObject)Object.Instantiate(this.itemPrefab);
            Griffon.Utility.LinkObject(parent, go);

            // 一覧で格納する場所を設定
            go.GetComponent<UILineUpItem>().m_listIndex = listIndex++;

            // 初期化
            EquipmentCapabilityDetailItem item = go.GetComponent<EquipmentCapabilityDetailItem>();
            // The row's status must be set here, before Setup, because SetBattleStatus uses it to
            // decide which BattleStatus values to read.
            item.SetStatus(sts[i]);

            this.itemList.Add(item);
        }

        // Called once after all rows are linked so the layout accounts for every row.
        this.itemRoot.Reposition();
	}

    /// <summary>
    /// 開く.
    /// </summary>
    public override void Open()
    {
        this.isCloseRoot = false;
        base.Open();
    }

    /// <summary>
    /// 閉じた時のイベント.
    /// </summary>
    protected override void Closed()
    {
        base.Closed();

        if (this.isCloseRoot)
        {
            WindowManager.Close(Window.WindowIndex.EquipmentCapabilityDetailRoot);
        }
    }

    /// <summary>
    /// スタータス設定.
    /// </summary>
    /// <param name="charaInfo">キャラクター情報.</param>
    public void Setup(Solleren.Griffon.Network.CharacterInfo charaInfo)
    {
        this.nameLabel.text = charaInfo.Name;
        // The level text comes from a format string in the string table, with the level filled
        // into it.
        this.levelLabel.text = string.Format(StringTableHelper.GetStringData (46, 1), charaInfo.Level);

        this.expLabel.text = charaInfo.Experience.ToString();

        this.SetupTotalParam(charaInfo);
    }

    /// <summary>
    /// 戦闘力、ステータス設定.
    /// </summary>
    /// <param name="charaInfo">キャラクター情報.</param>
    private void SetupTotalParam(Solleren.Griffon.Network.CharacterInfo charaInfo)
    {
        // A new BattleStatus is computed on each Setup call and shared by every row, so all labels
        // reflect the same calculation.
        BattleStatus st = new BattleStatus(charaInfo);

        this.warPotentialLabel.text = st.WarPotential.ToString();
        this.battlePowerLabel.text = st.BattlePower.ToString();

        this.itemList.ForEach((obj) =>
        {
            obj.SetBattleStatus(st);
        });

        this.maxHpLabel.text = st.MaxHp.ToString();
    }

    /// <summary>
    /// 閉じるボタン.
    /// </summary>
    private void OnClickClose()
    {
        this.isCloseRoot = true;
        this.Close();
    }
}
