/*
 * Window that resets the selected character's skills by using a stacked skill-reset item. Setup
 * fills the labels and is meant to run before Open. Opened shows a balloon when the item is absent
 * or its count is zero. OK either sends the player to the shop when there is no item, or, after a
 * confirmation dialog, runs WaitSkillResetResponse. That coroutine shows a waiting window around
 * RequestResetSkill, which refetches character and skill info on success, then shows a completion
 * dialog and closes the window.
 */
using UnityEngine;
using System.Collections;
using Griffon;
using Griffon.Models;

public class UISkillReset : WindowBase
{
	//------------------------------------------------------
	// define.

	//------------------------------------------------------
	// property.
	[SerializeField]
	private UIAvatarFace avatarFace = null;
	[SerializeField]
	private GameObject skillResetBalloon = null;
	[SerializeField]
	private UILabel skillResetInfo = null;
	[SerializeField]
	private UILabel itemInfo = null;
	[SerializeField]
	private UILabel itemCount = null;
	
	//------------------------------------------------------
	//事前にコールしてください
	public void Setup()
	{
		avatarFace.UpdateAvatarFace();
		// The info text is a string-table format filled with the selected character's name.
		skillResetInfo.text = string.Format(StringTableHelper.GetStringData((int)eStrGROUP.UI, (int)eSKILL_RESET_STR.SKILL_RESET_INFO), UserInfoModel.Get().GetSelectedCharacter().Name);
	
		var stackItemModelInfo = GetSkillResetItem();

		// A null entry means the player holds none of the item, so the name shows a dash and the
		// count stays blank.
		if (stackItemModelInfo != null)
		{
			itemInfo.text	= string.Format(StringTableHelper.GetStringData((int)eStrGROUP.UI, (int)eSKILL_RESET_STR.ITEM_INFO), stackItemModelInfo.Master.name);
			itemCount.text	= string.Format(StringTableHelper.GetStringData((int)eStrGROUP.UI, (int)eSKILL_RESET_STR.ITEM_COUNT), stackItemModelInfo.Count);
		}
		else
		{
			itemInfo.text	= "-";
			itemCount.text	= string.Empty;
		}
	
	}
	public override void Open()
	{
		base.Open();
        // The balloon is hidden while opening and only decided in Opened, after the base opening
        // has completed.
        skillResetBalloon.SetActive(false);
	}

    protected override void Opened()
    {
        base.Opened();
        // Shows the balloon when the player has no reset item or has a zero count.
        skillResetBalloon.SetActive(IsItemEmpty());        
    }

	public override void Close()
	{
		base.Close();
        skillResetBalloon.SetActive(false);
	}

	StackItemModelInfo GetSkillResetItem()
	{
		return StackItemModel.Get().GetInfo(Solleren.Griffon.Network.STACKED_ITEM_CODE.SKILL_RESET);
	}

	bool IsItemEmpty()
	{
		var stackItemModelInfo = GetSkillResetItem();
		// A missing entry and a zero count are both treated as having no item.
		if (stackItemModelInfo == null) return true;
		if (stackItemModelInfo.Count == 0) return true;

		return false;
	}

//----- button callbacks -----

	private void OnOk()
	{
		if (IsItemEmpty())
		{
			// With no item, the shop opens on its goods list and this window closes at once;
			// closing the goods list simply closes the shop.
			WindowManager.PerformedToCreateAndWindow<UIShopMenu>(wnd=>
				{
					wnd.DisplayType = UIShopMenu.ShopDisplayType.GoodsList;
					wnd.OnGoodsListClose = obj => {
						obj.Close();
					};
					WindowBase.OpenWnd( wnd );
				}
				, Window.WindowIndex.ShopMenu);
			this.Close();
		}
		else
		{
			CommonDialog.Open_OkCancel(
				text_content: StringTableHelper.GetStringData( (int)eStrGROUP.UI, (int)eSKILL_RESET_STR.RESET_MSG ),
				cb_dialog: (result, select_btn, dialog) =>
				{
					if (select_btn == CommonDialog.ButtonType.OK)
					{
						// The reset runs as a coroutine on this window, while the confirmation
						// dialog is closed by the following line.
						StartCoroutine(WaitSkillResetResponse());
					}
					dialog.Close();
				});
		}
	}
	
	private void OnCancel()
	{
		Close();
	}
	
	IEnumerator RequestResetSkill(System.Action<bool> OnFinish)
	{
		bool isError = false;
        // The callback writes the local flag before the inner coroutine finishes, so isError is
        // already set when execution continues here.
        yield return StartCoroutine( LearntSkillModel.Myself.RequestResetSkill((is_error) => { isError = is_error; }) );
		
		if(isError == false)
		{							
			// 。キャラクター情報を再取得（リセット後の値にする為）
			bool isFinish = false;
			UserInfoModel uiModel = UserInfoModel.Get();
			// Character info is reloaded so the values reflect the reset, and the loop below polls
			// once per frame until the callback sets isFinish.
			uiModel.RequestCharacterInfo( uiModel.SelectedCharacterId, ()=>{ isFinish = true; });

			while(!isFinish)
			{
				yield return null;
			}

			// スキル情報を取得
			isFinish = false;
			// The skill-info task is created first and only begins when it is handed to the web
			// task runner.
			var task = UserInfoModel.GetSkillsInfoAsync(()=>{ isFinish = true; });
			NetworkManager.GetInstance().Web.StartTask(task);
			while(!isFinish)
			{
				yield return null;
			}
		}
		// The error result is reported in every case; on error, both refetches are skipped.
		OnFinish(isError);			
	}
	
	IEnumerator WaitSkillResetResponse()
	{		
		Logger.Warning("Send skill reset");
		
		CommunicationWaiting.OpenWnd();
		
		bool isError = false;
		yield return StartCoroutine(RequestResetSkill( (is_error)=>{ isError = is_error; } ));
		
		// The waiting window closes whether or not the request failed.
		CommunicationWaiting.CloseWnd();
		
		if(isError == false)
		{
			bool isClose = false;
		
			CommonDialog.Open_Ok(
				text_content: StringTableHelper.GetStringData( (int)eStrGROUP.UI, (int)eSKILL_RESET_STR.RESET_END_MSG ),
				cb_dialog: (result, select_btn, dialog) =>
				{
					dialog.Close();
					isClose = true;
				});
			
			// On success, the window stays open until the player presses OK; on error, it closes
			// without showing a dialog.
			while (!isClose)
			{
				yield return null;
			}					
		}		
		Close();
	}
}
