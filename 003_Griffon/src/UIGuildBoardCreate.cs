/*
 * Form for starting a new board thread from a title input and a body input. Confirming checks both
 * fields for web error words and asks before rewriting them. It then applies the NG-word filter to
 * both fields and calls GuildBoardModel.CreateBoard; on success the menu returns to the board
 * list. Open blanks the two labels and Close blanks the two inputs, so a reopened form starts
 * empty.
 */
using Game;
using Griffon.Models;
using UnityEngine;



public class UIGuildBoardCreate : WindowBase
{
    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private UILabel textLabel;
    [SerializeField]
    private UIInput titleInput;
    [SerializeField]
    private UIInput textInput;

    public override void Open()
    {
        titleLabel.text = string.Empty;
        textLabel.text = string.Empty;

        base.Open();
    }

    public override void Close()
    {
        titleInput.text = string.Empty;
        textInput.text = string.Empty;

        base.Close();
    }

    #region Events

    private void OnDecision(GameObject gameobject)
    {
        // A hit in either field triggers the dialog. OK rewrites both fields and creates the
        // board; Cancel sends nothing.
        if (NgwordTableHelper.CheckWebErrorWord(titleInput.text) ||
            NgwordTableHelper.CheckWebErrorWord(textInput.text))
        {
            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(100, 105), () =>
            {
                titleInput.text = NgwordTableHelper.AnalysisWebErrorWord(titleInput.text);
                textInput.text = NgwordTableHelper.AnalysisWebErrorWord(textInput.text);
                this.CreateBoard();
            }, () =>
            {
            });
        }
        else
        {
            this.CreateBoard();
        }
    }

    private void CreateBoard()
    {
        // Runs on both paths, so NG words are replaced even when no web error word was found.
        // Writing the result back into the inputs shows the player the text that was sent.
        titleInput.text = NgwordTableHelper.AnalysisNGWord(titleInput.text);
        textInput.text = NgwordTableHelper.AnalysisNGWord(textInput.text);

        GuildBoardModel.CreateBoard(titleInput.text, textInput.text, (GuildBoardModel obj) =>
        {
            UIGuildBoardMenu.Get(window =>
            {
                window.OpenByType(UIGuildBoardMenu.DisplayType.Top);
            });
        });
    }

    private void OnUpdateBoard(GameObject gameobject)
    {
        GuildBoardModel.Get().Request();
    }

    /// <summary>
    /// Filtering on submit shows the replaced text while the player is still editing; CreateBoard
    /// filters the text again before sending it.
    /// </summary>
    private void OnSubmitText()
    {
        textInput.text = NgwordTableHelper.AnalysisNGWord(textInput.text);
    }
    private void OnSubmitTitle()
    {
        titleInput.text = NgwordTableHelper.AnalysisNGWord(titleInput.text);
    }

    #endregion
}
