/*
 * Comment entry box used by UIGuildBoardComment, which reads, rewrites and clears the text through
 * Comment. Open blanks the label, Close blanks the input, and submitting the input replaces NG
 * words in place.
 */
using Game;
using Griffon.Models;
using UnityEngine;



public class UIGuildBoardWriteComment : WindowBase
{
    [SerializeField]
    private UILabel commentLabel;
    [SerializeField]
    private UIInput commentInput;

    public string Comment
    {
        get
        {
            return commentInput.text;
        }
        set
        {
            commentInput.text = value;
        }
    }

    public override void Open()
    {
        commentLabel.text = string.Empty;

        base.Open();
    }

    public override void Close()
    {
        commentInput.text = string.Empty;

        base.Close();
    }

    #region Events

    private void OnSubmitComment()
    {
        commentInput.text = NgwordTableHelper.AnalysisNGWord(commentInput.text);
    }

    #endregion
}
