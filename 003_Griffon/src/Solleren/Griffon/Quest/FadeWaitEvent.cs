namespace Solleren.Griffon.Quest
{
    /// <summary>
    /// フェード待ちイベント.
    /// </summary>
    public delegate bool FadeWaitEvent();
}
