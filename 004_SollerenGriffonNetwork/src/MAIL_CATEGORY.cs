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
    }
}
