/*
 * Fills six rows of labels with rounded prefix totals from the player information. Each row is one
 * prefix group, and the column index is passed as that group's argument. Setup stores the prefix
 * cache first, because SetValue reads it for every label. After that every value is computed once,
 * and the labels keep their text until Setup runs again.
 */
using UnityEngine;

using Solleren.Griffon.Network;
using Griffon.mission_protocol;

// プレフィックスが作用する属性が複数あり同じ処理を大量に記述することを防ぎたいので、初期化時や変更時に呼ぶ処理をまとめる。
// あるラベルに対してどのプレフィックスが影響するかを記述する場所はあくまで基幹となるGUI側に持たせて、再利用部に処理を持たせない
public class EquipmentPrefixEffectAttribute : GriffonBehaviour
{
    /// <summary>
    /// The arrays are indexed 0 to 6 in Setup, so each serialized array needs at least seven
    /// entries.
    /// </summary>
    private const int AttributeNum = 7;

    // ノーマルモブへの確率上昇
    [SerializeField]
    private UILabel[] probNormal = new UILabel[EquipmentPrefixEffectAttribute.AttributeNum];
    // レアキャラへの確率上昇
    [SerializeField]
    private UILabel[] probEx = new UILabel[EquipmentPrefixEffectAttribute.AttributeNum];
    // ノーマルモブへのダメージ上昇
    [SerializeField]
    private UILabel[] dmgNormal = new UILabel[EquipmentPrefixEffectAttribute.AttributeNum];
    // レアモブへのダメージ上昇
    [SerializeField]
    private UILabel[] dmgExMob = new UILabel[EquipmentPrefixEffectAttribute.AttributeNum];
    // ノーマルモブへの被ダメージ低下
    [SerializeField]
    private UILabel[] resistNormal = new UILabel[EquipmentPrefixEffectAttribute.AttributeNum];
    // レアキャラへの被ダメージ低下
    [SerializeField]
    private UILabel[] resistEx = new UILabel[EquipmentPrefixEffectAttribute.AttributeNum];

    // 使用中のプレフィックスキャッシュ
    private PlayerPrefixCache prefixCache;

    // プレフィックスを初期化時・更新時に一度に計算しておいて、個別に計算し直さなくてもいいようにする
    public void Setup(ref playerinformation pi, PlayerPrefixCache prefixCache)
    {
        // Stored before the loop because SetValue passes this field to every lookup.
        this.prefixCache = prefixCache;

        for (int i = 0; i < EquipmentPrefixEffectAttribute.AttributeNum; ++i)
        {
            // The column index i is the argument of each group, so column i of every row shows the
            // same argument for different groups.
            SetValue(ref pi, PREFIX_GROUP.NORMAL_ENEMY_EXP_UP, i, probNormal[i]);
            SetValue(ref pi, PREFIX_GROUP.EX_ENEMY_EXP_UP, i, probEx[i]);
            SetValue(ref pi, PREFIX_GROUP.NORMAL_ENEMY_DMG_UP, i, dmgNormal[i]);
            SetValue(ref pi, PREFIX_GROUP.DAMAGE_TO_EX_ENEMY, i, dmgExMob[i]);
            SetValue(ref pi, PREFIX_GROUP.NORMAL_ENEMY_DMG_DOWN, i, resistNormal[i]);
            SetValue(ref pi, PREFIX_GROUP.EX_ENEMY_DMG_DOWN, i, resistEx[i]);
        }
    }

    private void SetValue(ref playerinformation pi, PREFIX_GROUP group, int argument, UILabel label)
    {
        // A null slot is skipped, so a row may leave some columns unassigned in the inspector.
        if (label != null)
        {
            float value = pi.GetAllPrefixValueRounded(group, argument, null, prefixCache);
            // Written with float's default ToString, after the rounding done by
            // GetAllPrefixValueRounded.
            label.text = value.ToString();
        }
    }
}
