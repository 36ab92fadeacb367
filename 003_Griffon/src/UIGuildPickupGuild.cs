/*
 * Shows one randomly chosen guild from the pickup list, with buttons to view its details or ask to
 * join it. Opening hides the entry; once the window has opened, it subscribes to PickupGuildModel
 * and requests the list. The change handler fills in and shows the entry, and Close and OnDestroy
 * remove the subscription.
 */
using UnityEngine;

using Griffon.Models;

/// <summary>
/// ギルド:ピックアップギルド
/// </summary>
public class UIGuildPickupGuild : WindowBase
{
	#region Serialize
	
	/// <summary>
	/// ギルドアイテム
	/// </summary>
	[SerializeField]
	private UIListGuildInfo guildItem;
	
	#endregion

	//--------------------------------------------------------------
	#region MonoBehaviour methods

	private void OnDestroy()
	{
		Reset();
	}

	/// <summary>
	/// Open this instance.
	/// </summary>
	public override void Open()
	{
		base.Open();
		
		// The entry stays hidden until OnChange has a guild to show.
		guildItem.SetHide(true);
	}
	
	/// <summary>
	/// Raises the opened event.
	/// </summary>
	protected override void Opened()
	{
		base.Opened();
		
		Request();
	}
	
	/// <summary>
	/// Close this instance.
	/// </summary>
	public override void Close()
	{
		base.Close();
		
		Reset();
	}
	
	/// <summary>
	/// ピックアップギルド情報のリクエスト
	/// </summary>
	private void Request()
	{
		PickupGuildModel model = PickupGuildModel.Get();

		// Removing the handler first stops repeated opens from subscribing it twice, which would
		// draw a guild twice for each update.
		Reset();

		model.OnChange += this.OnChange;
		model.Request();
	}
	
	/// <summary>
	/// ピックアップギルドリストの更新通知
	/// </summary>
	/// <param name="model">Model.</param>
	private void OnChange(ListGuildModel model)
	{
		//---------------------------
		// ギルド表示
		//---------------------------

		int id = 0;
		
		if ((model.Guilds != null) && (model.Guilds.Count > 0))
		{
			// The integer overload of Random.Range excludes its upper bound, so with 5 guilds the
			// index is 0 to 4.
			int index = Random.Range(0, model.Guilds.Count);
			
			id = model.Guilds[index];

			this.guildItem.SetGuild( GuildInfoModel.Get(id) );
			
			OpenWnd(this.guildItem);
		}
		else
		{
			// A null or empty list hides the entry.
			CloseWnd(this.guildItem);
		}
	}

	/// <summary>
	/// 破棄
	/// </summary>
	private void Reset()
	{
		PickupGuildModel model = PickupGuildModel.Get();

		model.OnChange -= this.OnChange;
	}

	/// <summary>
	/// ギルド情報を開く
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnRequestInfo(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIGuildInfoOfOther>(window =>
		{
			var info = new UIGuildInfoOfOther.RequestInfo();
			// The detail window's decision button calls that window's own JoinGuild. This pickup
			// window closes once the detail request has been sent.
			info.DecisionButton = new UIGuildInfoOfOther.ButtonInfo(StringTableHelper.GetStringData(58u, 67u), 2, window.JoinGuild);
			info.CloseButton.Point = 1;
			window.Request(this.guildItem.GuildID, info);
			Close();
		}, Window.WindowIndex.GuildInfoOfOther);
	}

	/// <summary>
	/// ギルド加入
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnJoinGuild(GameObject gameobject)
	{
		// The join request is sent only after the user presses OK. When it completes, the guild
		// menu switches to Top, this window closes and a guild message plays.
		CommonDialog.Open_OkCancel(
			UserInfoModel.Get().GetJoinGuildDialodText(this.guildItem.GuildName, this.guildItem.AllianceCode)
			, () => UserInfoModel.RequestFiledJoinGuild(this.guildItem.GuildID, () =>
			{
				UIGuildMenu.Get(window => window.OpenByType(UIGuildMenu.GuildDisplayType.Top));
				Close();
				UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 110, null);
			}), null);
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnClose(GameObject gameobject)
	{
		Close();
	}
	#endregion
}
