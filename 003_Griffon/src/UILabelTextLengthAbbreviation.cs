/*
 * SetText writes text to a label after passing it through UITextAnalysis.LengthLimit with
 * LimitLength, first finding the label on this object if none is assigned.
 */
using UnityEngine;
using Griffon;


[RequireComponent( typeof( UILabel ) )]
/// <summary>
/// テキストの文字数が一定以上だったら文章を省略・・・にする。
/// </summary>
public class UILabelTextLengthAbbreviation : GriffonBehaviour
{
  [SerializeField]
  private UILabel TargetLabel;

  /// <summary>
  /// 文字をきろうとする文字数
  /// </summary>
  [SerializeField]
  private int LimitLength = 5;


  public void SetText( string text )
  {
    if( TargetLabel == null )
    {
      TargetLabel = gameObject.GetComponent<UILabel>();
    }

    TargetLabel.text = UITextAnalysis.LengthLimit(text, LimitLength);
  }
}
