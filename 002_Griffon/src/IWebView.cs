/*
 * Interface for an embedded web view: create, destroy, load URLs, position, show, and poll
 * messages through a callback.
 */
using System;

public interface IWebView
{
    void AddApplicationUserAgent(string additionalUserAgent);

    void Create();

    void Destroy();

    void LoadURL(string url);

    void SetVisibility(bool visibility);

    void SetRect(int left, int top, int width, int height);

    void PollMessage(Action<WebViewMessage> onHandleMessage);

    /// <summary>
    /// ロード中かどうか
    /// </summary>
    bool IsLoading();
}
