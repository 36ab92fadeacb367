/*
 * Lets the player edit their friend comment. Opening loads the stored comment into the input and
 * the label. The change button filters the text, asks for confirmation if it still holds flagged
 * words, then sends it and shows a dialog when the update returns.
 */
using Griffon;
using Griffon.Models;

using UnityEngine;

public class UIFriendCommentEdit : WindowBase {

	/// <summary>
	/// ユーザーのコメント入力
	/// </summary>
	[SerializeField]
	private UIInput commentInput;

	/// <summary>
	/// ユーザーのコメント
	/// </summary>
	[SerializeField]
	private UILabel commentLabel;

	public override void Open() {
		base.Open();
		UpdateComment();
	}
	
	public override void Close() {
		base.Close();
	}

	#region Window

	/// <summary>
	/// Userコメントの更新
	/// </summary>
	private void UpdateComment() {
		string comment = UserInfoModel.Get().FriendComment;
		commentInput.text = comment;
		commentLabel.text = comment;
	}

	/// <summary>
	/// コメントの送信文字列の解析
	/// </summary>
	private void OnSubmitComment() {
		//変更不可、使用禁止ワードの解析
		commentInput.text = NgwordTableHelper.AnalysisNGWord(commentInput.text);
	}

	/// <summary>
	/// コメントのエラーチェック
	/// </summary>
	/// <param name="OnComplete">正常終了時のコールバック</param>
	private void CheckComment( System.Action OnComplete ) {
		//変更不可、使用禁止ワードの解析
		OnSubmitComment();

		//エラーメッセージに引っかかる文字の確認
		if ( NgwordTableHelper.CheckWebErrorWord( commentInput.text ) ) {
			// Choosing OK rewrites the text with AnalysisWebErrorWord and continues; Cancel does
			// nothing, so no update is sent.
			CommonDialog.Open_OkCancel( StringTableHelper.GetStringData( 100, 105 ), 
				() => {
					commentInput.text = NgwordTableHelper.AnalysisWebErrorWord( commentInput.text );
		      		OnComplete();
				}, () => { } );
		} else {
			OnComplete();
		}
	}
	#endregion

	#region Callback

	/// <summary>
	/// コメントの変更
	/// </summary>
	/// <param name="gameobject">ボタンに設定されたGameObject</param>
	private void OnChangeComment( GameObject gameobject ) {
		CheckComment( () => {
			// Sends whatever the input holds after both filtering passes.
			FriendListModel.Get().UpdateCommnet( commentInput.text, () => {
				CommonDialog.Open_Ok( StringTableHelper.GetStringData( 79, 1011 ), null );
			} );
		} );
	}
	#endregion
}
