namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Codes shared with the server; ALL = 0 is the filter for every category.
    /// </summary>
    public enum MAIL_CATEGORY
    {
        ALL = 0,                /// すべて
        ADMINISTRATION = 1,     /// 運営連絡
        CONTACTS = 2,        /// ギルド申請通知
        REWARDS = 3,            /// リワード
        // The mail screens' own names, at the codes they are sent and read as: NoticeCategory the list
        // that fetches every category at once, USER and COMMON the users' mail, RepaireItem and SHOP
        // the shop's.
        NoticeCategory = 0,
        USER = 2,
        COMMON = 2,
        RepaireItem = 3,
        SHOP = 3,
    }
}
