/*
 * Plain data holders for the synthesis screens. PriorInfo carries the preview of an operation: its
 * cost, success rate, materials, base item and a sample of the item on success. The result classes
 * carry the item before and after a finished synthesis, plus rates, prefix details and the success
 * kind where these apply. Only ResultInfo has behaviour, its Copy method.
 */
using System.Collections.Generic;
using GriffonData;

namespace Synthesis {
  public class PriorInfo {
    public bool       is_update;                // 変更がある場合はtrue
    public int        cost;                     // 必要資金
    public int        success_rate;             // 成功率
    public SuccessType success_type;            // 成功タイプ
    public float      buildup_rate;             // 強化値
    public int        add_exp;                  // 増加経験値
    public int        material_count;           // 消費素材数
    /// <summary>
    /// The material list and after_sample_item start as empty instances, so they can be filled
    /// without a null check; base_item starts null.
    /// </summary>
    public List<PossessionItemInfo>  material_item_list = new List<PossessionItemInfo>();  //素材リスト
    public PossessionItemInfo        base_item;                                            // ベース装備
    public PossessionItemInfo        after_sample_item = new PossessionItemInfo();         // 成功時の装備サンプル
  	public Warning									 warning;
  }

  public class ResultInfo {
    public PossessionItemInfo before_item = new PossessionItemInfo();        // 成功前の装備
    public PossessionItemInfo after_item;                                    // 成功後の装備
    public ResultSuccess      success;
    public float              before_exp_rate;                               // 成功前の強化値
    public float              after_exp_rate;                                // 成功後の強化値


    /// <summary>
    /// Takes over the two item references and the two rates from info; the success field keeps the
    /// value this instance already held.
    /// </summary>
    public void Copy(ResultInfo info)
    {
      this.before_item = info.before_item;
      this.after_item = info.after_item;
      this.before_exp_rate = info.before_exp_rate;
      this.after_exp_rate = info.after_exp_rate;
    }
  }

  public class PrefixResultInfo {
    public PossessionItemInfo    item;
    public ResultSuccess         success;
    public PrefixData            target_prefix;   // 対象プレフィックス
    /// <summary>
    /// The result window highlights a slot only when result_prefix_slot is zero or greater, so a
    /// negative value marks that no slot received a prefix.
    /// </summary>
    public int                   result_prefix_lv;      // 成功時　付与されたプレフィックスレベル
    public int                   result_prefix_slot;    // 成功時　付与されたプレフィックススロット
  }

  public class CrystalResultInfo {
    public PossessionItemInfo before_item = new PossessionItemInfo();        // 成功前の装備
    public PossessionItemInfo after_item;                                    // 成功後の装備
  }

  public class EvolutionResultInfo {
    public PossessionItemInfo before_item = new PossessionItemInfo();        // 成功前の装備
    public PossessionItemInfo after_item;                                    // 成功後の装備
  }
}
