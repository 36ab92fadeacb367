using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>The invitation code request (UIConfirmInvitationCode sends it).</summary>
	public partial class InviteItemModel
	{
		/// <summary>Sends the invitation code; when the server took it, keeps its reward and calls onComplete.</summary>
		public void UpdateInvitationCode(string invitationCode, System.Action onComplete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.UpdateInvitationCodeAsync(invitationCode).OnComplete(t =>
			{
				if (t.IsCompleted)
				{
					UpdateAcquisitionInviteItemList(t.Result.InviteItem);
					if (onComplete != null) onComplete();
				}
			}));
		}
	}
}
