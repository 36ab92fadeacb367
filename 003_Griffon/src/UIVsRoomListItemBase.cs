/// <summary>
/// Base row holding the room ID that SetRoom sets, plus a fame toggle that does nothing unless
/// overridden.
/// </summary>
public abstract class UIVsRoomListItemBase : UIListItemBase
{
    public int RoomID { get; protected set; }

    public abstract void SetRoom(int room_id);

    public virtual void OnChangeMemberInfo(bool isShowFame)
    {
    }
}
