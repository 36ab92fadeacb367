/*
 * A list entry button that exposes its serialized label's text as a get/set property and carries a
 * settable integer Index.
 */
using UnityEngine;


/// <summary>
/// リスト内に存在するボタン部分の処理
/// </summary>
public class UICommonSelectListButton : UIListItemBase
{
  /// <summary>
  /// ボタンのラベルを返す
  /// </summary>
  public string ButtonText
  {
    get
    {
      return buttonLabel.text;
    }

    set
    {
      buttonLabel.text = value;
    }
  }
  [SerializeField]
  private UILabel buttonLabel = null;

  public int Index{ get; set; }
}
