namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Codes shared with the server; ALL = 0 is the filter for every category.
    /// </summary>
    public enum MAIL_CATEGORY
    {
        ALL = 0,                /// すべて
        Administration = 1,     /// 運営連絡
        USER = 2,        /// ギルド申請通知
        REWARDS = 3,            /// リワード
        NoticeCategory = 4,
        RepaireItem = 5,
        COMMON = 6,
        STAFF = 7,
        SHOP = 8,
    }
}
