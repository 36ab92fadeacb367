#define DEBUG
using UnityEngine;
using System.Collections;
using NoahUnity;

public class NoahHandler : MonoBehaviour, NoahHandlerInterface
{
    private const bool noahDebug = false;
    private string consumer_key = "YOUR_CONSUMER_KEY";
    private string secret_key = "YOUR_SECRET_KEY";
    private string action_id = "YOUR_ACTION_ID"; //DL用.

    public static string app_name = string.Empty;

    public void RequestBannerOpen()
    {
        if (!Noah.Instance.GetBannerFlag())
        {
            return;
        }
        Noah.Instance.SetBannerEffect(Noah.BannerEffect.EffectDown);
        Noah.Instance.GetBannerView(Noah.BannerSize.SizeWideFillParentWidth, 0, 0);
    }

    public void RequestBannerClose()
    {
        if (!Noah.Instance.GetBannerFlag())
        {
            return;
        }
        Noah.Instance.CloseBanner();
    }

    public bool IsValidOffer()
    {
        if (!Noah.Instance.GetOfferFlag())
        {
            return false;
        }

        return true;
    }

    public void RequestOfferOpen()
    {
        if ( !IsValidOffer() )
        {
            return;
        }

        Noah.Instance.Offer(GetGUID(), Noah.Orientation.Landscape);
    }

    public void SetNoahGUID( string noahGUID )
    {
        PlayerPrefs.SetString("NoahGUID", noahGUID);
        Noah.Instance.SetGUID(noahGUID);
    }


    private string GetGUID()
    {
        return PlayerPrefs.GetString("NoahGUID");
    }

    // ----------------------------------------
    // Unity event function
    // ----------------------------------------
    public void Awake()
    {
        DontDestroyOnLoad( transform.gameObject );
    }

    public void Start()
    {
        // 接続開始.
        Noah.Instance.SetDebugMode(noahDebug);
        Noah.Instance.Connect(consumer_key, secret_key, action_id);
    }

    public void OnApplicationPause(bool flag)
    {
        if (flag)
        {
            Noah.Instance.CloseBanner();

            Noah.Instance.Suspend();
        }
        else
        {
            Noah.Instance.Resume();

            Noah.Instance.SetDebugMode(noahDebug);
            Noah.Instance.Connect(consumer_key, secret_key, action_id);
        }
    }

    public void OnDestroy()
    {
        Noah.Instance.Suspend();
        Noah.Instance.Close();
    }

    // ----------------------------------------
    // NoahDelegate
    // ----------------------------------------

    // 15分おき.
    public void On15minutes()
    {
    }

    // アクション.
    public void OnCommit(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();
        string action_id = hash["action_id"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // 通信失敗。ポイント不正チェックなどは行わない.
                break;
            case Noah.ResultState.Failure:
                // 通信失敗。ポイント不正チェックなどは行わない.
                break;
            case Noah.ResultState.Success:
                // 通信完了.
                {
                    string guid = GetGUID();
                    if (!string.IsNullOrEmpty(guid))
                    {
                        // ポイント不正チェック.
                        Noah.Instance.SetGUID(guid);
                    }
                }
                break;
            case Noah.ResultState.CommitOver:
                // 多重送信.
                break;
        }

#if DEBUG
        OnPopup("OnCommit = " + result + "\n" + action_id);
#endif
    }

    // 接続.
    public void OnConnect(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if ( hash == null )
        {
            return;
        }
        string result = hash["result"].ToString();

        switch(Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Failure:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Success:
                // サーバー接続完了.
                break;
        }

#if DEBUG
        OnPopup("OnConnect = " + result);
#endif
    }

    // 削除.
    public void OnDelete(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // 通信失敗.
                break;
            case Noah.ResultState.Failure:
                // 通信失敗.
                break;
            case Noah.ResultState.Success:
                // 削除完了.
                break;
        }

#if DEBUG
        OnPopup("OnDelete = " + result);
#endif
    }

    // ポイント獲得.
    public void OnGetPoint(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();
        string point = hash["point"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // オフラインだった場合.
                break;
            case Noah.ResultState.Failure:
                // 通信失敗.
                break;
            case Noah.ResultState.Success:
                // ポイント取得成功.
                break;
        }

#if DEBUG
        OnPopup("OnGetPoint = " + result + "\n" + point);
#endif
    }

    // GUID受け取り.
    public void OnGUID(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Failure:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Success:
                break;
        }

#if DEBUG
        OnPopup("OnGUID = " + result);
#endif
    }

    // アイテム購入.
    public void OnPurchased(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();
        string goods_count = hash["goods_count"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // 通信失敗.
                break;
            case Noah.ResultState.Failure:
                // 通信失敗.
                break;
            case Noah.ResultState.Success:
                // アイテム購入成功.
                break;
        }
    }

    // ポイント消費.
    public void OnUsedPoint(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();
        string point = hash["point"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // オフラインだった場合.
                break;
            case Noah.ResultState.Failure:
                // 失敗.
                break;
            case Noah.ResultState.Success:
                // ポイント消費成功.
                break;
            case Noah.ResultState.Mismatching:
                // ポイント不正のため消費不可.
                break;
            case Noah.ResultState.LackOfPoint:
                // ポイント不足.
                break;
        }

#if DEBUG
        OnPopup("OnUsedPoint = " + result + "\n" + point);
#endif
    }

    // 広告表示切替.
    public void OnBannerView(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Failure:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Success:
                // サーバー接続成功.
                break;
            case Noah.ResultState.Ok:
                // 表示成功.
                break;
            case Noah.ResultState.Close:
                // 表示失敗.
                break;
            case Noah.ResultState.Change:
                // 次のバナーを表示.
                RequestBannerOpen();
                break;
        }
#if DEBUG
        OnPopup("OnBannerView = " + result);
#endif
    }

    // 審査.
    public void OnReview(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Failure:
                // サーバー接続失敗.
                break;
            case Noah.ResultState.Success:
                // サーバー接続成功.
                break;
            case Noah.ResultState.Ok:
                // 表示成功.
                break;
            case Noah.ResultState.Close:
                // 表示失敗.
                break;
        }

#if DEBUG
        OnPopup("OnReview = " + result);
#endif
    }

    // リワード型広告.
    public void OnRewardView(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Unconnected:
                // 通信失敗.
                break;
            case Noah.ResultState.Failure:
                // 通信失敗.
                break;
            case Noah.ResultState.Success:
                // リワード型広告呼び出し成功.
                break;
        }

#if DEBUG
        OnPopup("OnRewardView = " + result);
#endif
    }

    // オファーウォール型.
    public void OnOffer(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();


        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Success:
                break;
            case Noah.ResultState.Close:
                break;
        }

#if DEBUG
        OnPopup("OnOffer = " + result);
#endif
    }

    // 相互送客.
    public void OnShop(string arg)
    {
        Hashtable hash = NewJSON.JsonDecode(arg) as Hashtable;

        if (hash == null)
        {
            return;
        }
        string result = hash["result"].ToString();

        switch (Noah.ConvertResultState(int.Parse(result)))
        {
            case Noah.ResultState.Success:
                break;
            case Noah.ResultState.Close:
                break;
        }

#if DEBUG
        OnPopup("OnShop = " + result);
#endif
    }

    // ----------------------------------------
    // iOS用オファーウォールデリゲート
    // ----------------------------------------
    // バナーウォール型広告終了通知.
    public void NoahBannerWallViewControllerDidFnish(string arg)
    {
    }

    // オファーウォール型広告クローズ通知.
    public void NoahOfferViewControllerDidDisappear(string arg)
    {
    }

    private void OnPopup(string mes)
    {
    }
}
