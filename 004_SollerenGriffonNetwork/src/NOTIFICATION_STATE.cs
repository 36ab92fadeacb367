/*
 * Answer state of a notification; UNPROCESSED is 0, so an unset value reads as not yet answered.
 */
namespace Solleren.Griffon.Network
{
    public enum NOTIFICATION_STATE
    {
        UNPROCESSED = 0, // 未
        ACCEPT = 1, // 承認
        REJECT = 2, // 拒否
    }
}
