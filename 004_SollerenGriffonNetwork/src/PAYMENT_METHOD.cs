/*
 * Two payment codes; CP holds 0, so an unset value reads as a CP payment.
 */
namespace Solleren.Griffon.Network
{
    public enum PAYMENT_METHOD
    {
        CP = 0, // 課金
        STACKED_ITEM = 1, // 個数管理アイテム
    }
}
