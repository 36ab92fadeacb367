/*
 * One stat row: an icon, a localized name, the stat's combined value, and three sub-rows for the
 * main-equipment, sub-equipment and character parts. SetStatus fixes which STATUS the row shows,
 * sets the icon and name, and forwards the status to the sub-rows. SetBattleStatus then reads the
 * matching value from a BattleStatus and forwards that too. SetStatus has to come first, because
 * until it runs the stored status is the enum's default value.
 */
using UnityEngine;

public class EquipmentCapabilityDetailItem : GriffonBehaviour
{
    [SerializeField]
	private UISprite iconSprite;

    [SerializeField]
	private UILabel nameLabel;

    [SerializeField]
	private UILabel paramLabel;

    [SerializeField]
    private EquipmentCapabilityDetailSubItem mainParam;

    [SerializeField]
    private EquipmentCapabilityDetailSubItem subParam;

    [SerializeField]
    private EquipmentCapabilityDetailSubItem charaParam;

    /// <summary>
    /// Chosen by SetStatus and used by GetParam and the sub-rows to select values from a
    /// BattleStatus.
    /// </summary>
    private Solleren.Griffon.Network.STATUS status;

    /// <summary>
    /// ステータスをセット.
    /// </summary>
    /// <param name="st">能力値.</param>
    public void SetStatus(Solleren.Griffon.Network.STATUS st)
    {
        this.status = st;

		// 表面アイコンセット
		iconSprite.spriteName = this.GetIconSpriteName(st);

		// 日本語名.
		nameLabel.text = GetName(st);

		// ステータス初期化.
		this.paramLabel.text = string.Empty;

        // 各ステータスをセット.
        this.mainParam.SetStatus(st);
        // Each sub-row gets the same status; its own serialized type decides which part of the
        // stat it shows.
        this.subParam.SetStatus(st);
        this.charaParam.SetStatus(st);
    }

    /// <summary>
    /// 戦力に対する各ステータスをセット.
    /// </summary>
    /// <param name="bs">戦力情報.</param>
    public void SetBattleStatus(BattleStatus bs)
    {
        // The label shows the truncated total for this row's status, or 0 for a status GetParam
        // does not map.
        this.paramLabel.text = this.GetParam(bs).ToString();

        this.mainParam.SetBattleStatus(bs);
        this.subParam.SetBattleStatus(bs);
        this.charaParam.SetBattleStatus(bs);
    }

    /// <summary>
    /// Maps the stored status to the matching BattleStatus property. Any status not listed falls
    /// through and returns 0.
    /// </summary>
    private int GetParam(BattleStatus bs)
    {
        switch(this.status)
        {
            case Solleren.Griffon.Network.STATUS.MAX_HP:
                return bs.MaxHp;
            case Solleren.Griffon.Network.STATUS.ATK:
                return bs.PhysicsAttack;
            case Solleren.Griffon.Network.STATUS.M_ATTACK:
                return bs.MagicAttack;
            case Solleren.Griffon.Network.STATUS.DEF:
                return bs.PhysicsDefence;
            case Solleren.Griffon.Network.STATUS.M_DEFENCE:
                return bs.MagicDefence;
            case Solleren.Griffon.Network.STATUS.HIT:
                return bs.HitRate;
            case Solleren.Griffon.Network.STATUS.AVOID:
                return bs.AvoidRate;
        }

        return 0;
    }

    /// <summary>
    /// Sprite name for each of the seven listed statuses. Any other status returns null.
    /// </summary>
    private string GetIconSpriteName(Solleren.Griffon.Network.STATUS st)
    {
        switch (st)
        {
            case Solleren.Griffon.Network.STATUS.MAX_HP:
                return "icon07";
            case Solleren.Griffon.Network.STATUS.ATK:
                return "icon01";
            case Solleren.Griffon.Network.STATUS.M_ATTACK:
                return "icon03";
            case Solleren.Griffon.Network.STATUS.DEF:
                return "icon02";
            case Solleren.Griffon.Network.STATUS.M_DEFENCE:
                return "icon04";
            case Solleren.Griffon.Network.STATUS.HIT:
                return "icon05";
            case Solleren.Griffon.Network.STATUS.AVOID:
                return "icon06";
        }

        return null;
    }

    /// <summary>
    /// Static so that sub-rows can reuse it to build their own names. It returns string-table
    /// entries 3 to 9 of group 46 for the seven listed statuses, and null for any other status.
    /// </summary>
    public static string GetName(Solleren.Griffon.Network.STATUS st)
    {
        switch (st)
        {
            case Solleren.Griffon.Network.STATUS.MAX_HP:
                return StringTableHelper.GetStringData(46, 3);
            case Solleren.Griffon.Network.STATUS.ATK:
                return StringTableHelper.GetStringData(46, 4);
            case Solleren.Griffon.Network.STATUS.M_ATTACK:
                return StringTableHelper.GetStringData(46, 5);
            case Solleren.Griffon.Network.STATUS.DEF:
                return StringTableHelper.GetStringData(46, 6);
            case Solleren.Griffon.Network.STATUS.M_DEFENCE:
                return StringTableHelper.GetStringData(46, 7);
            case Solleren.Griffon.Network.STATUS.HIT:
                return StringTableHelper.GetStringData(46, 8);
            case Solleren.Griffon.Network.STATUS.AVOID:
                return StringTableHelper.GetStringData(46, 9);
        }

        return null;
    }
}
