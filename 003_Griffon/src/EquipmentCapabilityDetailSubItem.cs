/*
 * One part of one stat: main equipment, sub equipment or character, chosen by the serialized type.
 * SetStatus stores the stat and sets the label name. SetBattleStatus picks the stat's
 * ParameterInfo from a BattleStatus, then picks the StatusParameter for this sub-row's type, and
 * writes its total and its increase to the labels.
 */
using UnityEngine;

/// <summary>
/// 各ステータス項目.
/// </summary>
public class EquipmentCapabilityDetailSubItem : GriffonBehaviour
{
    /// <summary>
    /// Each value selects one field of ParameterInfo: Main selects mainEquipment, Sub selects
    /// subEquipment, and Chara selects charaStatus.
    /// </summary>
    public enum Type
    {
        Main = 0,   // 武器 or 防具
        Sub,        // その他
        Chara,      // それ以外 ex. ATK or DEF.
    }

    [SerializeField]
    private Type type;

    [SerializeField]
    private UILabel nameLabel;

    [SerializeField]
    private UILabel totalParamLabel;

    [SerializeField]
    private UILabel addParamLabel;

    private Solleren.Griffon.Network.STATUS status;

    /// <summary>
    /// status.
    /// </summary>
    /// <param name="st">ステータス.</param>
    public void SetStatus(Solleren.Griffon.Network.STATUS st)
    {
        this.status = st;

        // ステータス初期化.
		this.nameLabel.text = this.GetName(st, this.type);
    }

    /// <summary>
    /// BattleStatusが更新したら再度設定.
    /// </summary>
    /// <param name="bs">BattleStatus.</param>
    public void SetBattleStatus(BattleStatus bs)
    {
        // Only the six listed statuses map to a ParameterInfo. Any other status, such as MAX_HP,
        // leaves this null.
        BattleStatus.ParameterInfo param = null;

		// 情報取得.
        switch(this.status)
        {
            case Solleren.Griffon.Network.STATUS.ATK:
                param = bs.PhysicsAttackParam;
                break;
            case Solleren.Griffon.Network.STATUS.M_ATTACK:
                param = bs.MagicAttackParam;
                break;
            case Solleren.Griffon.Network.STATUS.DEF:
                param = bs.PhysicsDefenceParam;
                break;
            case Solleren.Griffon.Network.STATUS.M_DEFENCE:
                param = bs.MagicDefenceParam;
                break;
            case Solleren.Griffon.Network.STATUS.HIT:
                param = bs.HitParam;
                break;
            case Solleren.Griffon.Network.STATUS.AVOID:
                param = bs.AvoidParam;
                break;
        }

        // An unmapped status returns here, leaving the labels unchanged from earlier calls.
        if (param == null)
        {
            return;
        }

		// 必要なパラメータを読み込む.
        StatusParameter statusParameter = null;

        switch(this.type)
        {
            case Type.Main:
                statusParameter = param.mainEquipment;
                break;
            case Type.Sub:
                statusParameter = param.subEquipment;
                break;
            case Type.Chara:
                statusParameter = param.charaStatus;
                break;
        }

        // If the selected part is null, the labels are also left unchanged.
        if (statusParameter != null)
        {
            this.SetStatusParameter(statusParameter);
        }
    }

    /// <summary>
    /// STATIC取ったやつをセット
    /// </summary>
    /// <param name="param">StatusParameter</param>
    private void SetStatusParameter(StatusParameter param)
    {
        // Totalパラメータを計算.
        int total = (int)param.Total;

		// Totalだけテキストネーム書き換え済み.
        this.totalParamLabel.text = total.ToString();

        // 上昇分を計算.
        int addParam = (int)param.addParam;

        // The increase is truncated to an int and filled into a string-table format string, so 7.8
        // is shown as 7.
        string str = StringTableHelper.GetStringData(46, 20);
        this.addParamLabel.text = string.Format(str, addParam);
    }

    /// <summary>
    /// Character rows take entries 43 to 48 of string-table group 103 for the six stats. Every
    /// other case uses the row name from EquipmentCapabilityDetailItem.GetName plus a suffix. Main
    /// rows get entry 18 of group 46. Sub rows, and Chara rows whose stat is not listed, get entry
    /// 19.
    /// </summary>
    private string GetName(Solleren.Griffon.Network.STATUS st, Type tp)
    {
        // キャラステータス
        if (tp == Type.Chara)
        {
            switch (st)
            {
                case Solleren.Griffon.Network.STATUS.ATK:
                    return StringTableHelper.GetStringData(103, 43);
                case Solleren.Griffon.Network.STATUS.M_ATTACK:
                    return StringTableHelper.GetStringData(103, 44);
                case Solleren.Griffon.Network.STATUS.DEF:
                    return StringTableHelper.GetStringData(103, 45);
                case Solleren.Griffon.Network.STATUS.M_DEFENCE:
                    return StringTableHelper.GetStringData(103, 46);
                case Solleren.Griffon.Network.STATUS.HIT:
                    return StringTableHelper.GetStringData(103, 47);
                case Solleren.Griffon.Network.STATUS.AVOID:
                    return StringTableHelper.GetStringData(103, 48);
            }
        }

        string str = EquipmentCapabilityDetailItem.GetName(st);

        if (tp == Type.Main)
        {
            str += StringTableHelper.GetStringData(46, 18);
        }
        else
        {
            str += StringTableHelper.GetStringData(46, 19);
        }

        return str;
    }
}
