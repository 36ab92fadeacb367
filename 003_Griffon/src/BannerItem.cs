/*
 * Shows one notice-board banner. Setup stores the banner data, sets the new-marker from the last
 * click time kept in PlayerPrefs, and downloads the image; when the object is inactive it defers
 * the download to OnEnable. The download coroutine puts the texture on a private copy of the
 * UITexture material, and OnDestroy releases both the copy and the texture. A click records the
 * click time, hides the new-marker and switches on TransitionDest to open a web view, an external
 * URL or a game screen, ignoring screens whose function is locked.
 */
using UnityEngine;
using System;
using System.Collections;
using Solleren.Griffon.Network;
using Griffon.Models;
using GriffonData;

/// <summary>
/// お知らせ欄にあるバナー画像にアタッチされたスクリプト.
/// </summary>
public class BannerItem : GriffonBehaviour
{
    [SerializeField]
    private UITexture banner;

    [SerializeField]
    private GameObject newObject;

    /// <summary>
    /// Copy of banner.material owned by this item, so setting the texture here leaves the shared
    /// material untouched.
    /// </summary>
    private Material material;
    private Texture2D texture;

    /// <summary>
    /// 表示するバナー情報.
    /// </summary>
    public BannerModelInfo Info { get; private set; }

    /// <summary>
    /// URL of a pending or running download: set by Setup while inactive or by DownloadImage, and
    /// cleared when the coroutine finishes.
    /// </summary>
    private string requestUrl
    {
        get; set;
    }

    private bool isDownloading
    {
        get
        {
            return (string.IsNullOrEmpty(requestUrl) == false);
        }
    }

#region UnityEngine.MonoBehaviour

    /// <summary>
    /// The material copy and the downloaded texture were both created by this item, so it destroys
    /// them here.
    /// </summary>
    void OnDestroy()
    {
        if(material != null) {
            Destroy(material);
            material = null;
        }
        if(texture != null) {
            Destroy(texture);
            texture = null;
        }
    }
#endregion

    /// <summary>
    /// バナーをセットアップします.
    /// </summary>
    /// <param name="info">セットアップするバナー情報.</param>
    public void Setup(BannerModelInfo info)
    {
        Info = info;

        if ( newObject != null ) {
            newObject.SetActive(IsNewBanner());
        }

        // A coroutine can't start on an inactive GameObject, so the URL is only remembered and
        // OnEnable starts the download.
        if ( string.IsNullOrEmpty(info.ImageUrl) == false ) {
            if ( gameObject.activeInHierarchy == false ) {
                requestUrl = info.ImageUrl;
            }
            else {
                StartCoroutine(DownloadImage(info.ImageUrl));
            }
        }
    }

    /// <summary>
    /// 対象のバナーが新着かどうか.
    /// </summary>
    /// <returns><c>true</c>, if new banner was ised, <c>false</c> otherwise.</returns>
    private bool IsNewBanner()
    {
        // Without banner data there is no save key, so the marker stays hidden.
        if ( Info == null ) { return false; }

        var lastClickTimeStr = PlayerPrefs.GetString(GetSaveKey());

        DateTime? lastClickTime = null;
        if ( string.IsNullOrEmpty(lastClickTimeStr) == false ) {
            // The saved value is the DateTime.Ticks written by SaveClickTime, parsed back into a
            // DateTime.
            lastClickTime = new DateTime(Convert.ToInt64(lastClickTimeStr));
        }

        if ( lastClickTime != null ) {
            // The banner counts as new again when the last click lies outside its period: with
            // BeginAt on the 1st and EndAt on the 10th, a click on the 5th hides the marker, while
            // a click before the 1st shows it.
            return (lastClickTime < Info.BeginAt || Info.EndAt < lastClickTime);
        }
        else {
            // A banner that was never clicked is always new.
            return true;
        }
    }

    /// <summary>
    /// クリック時間を保存する.
    /// </summary>
    private void SaveClickTime()
    {
        if ( Info == null ) { return; }

        PlayerPrefs.SetString(GetSaveKey(), DateTime.Now.Ticks.ToString());
    }

    /// <summary>
    /// クリック時間の保存用キーを取得.
    /// </summary>
    /// <returns>The save key.</returns>
    private string GetSaveKey()
    {
        // There is one key per banner Id, so Id 12 gives "BannerNew12". Info must be non-null, and
        // both callers check this first.
        return ("BannerNew" + Info.Id.ToString());
    }

    void OnEnable()
    {
        // Unity stops coroutines when the object is deactivated, so an interrupted download leaves
        // requestUrl set and restarts here.
        if ( isDownloading ) {
            StartCoroutine(DownloadImage(requestUrl));
        }
    }

    void OnDisable()
    {
    }

    // バナー画像のダウンロード処理.
    private IEnumerator DownloadImage(string url)
    {
        // Hidden until a texture arrives.
        banner.enabled = false;
        requestUrl = url;

        WWW www = new WWW(url);
        yield return www;

        if ( texture != null ) {
            // Releases the texture from an earlier Setup before replacing it.
            Destroy(texture);
        }
        texture = www.texture;

        if ( texture != null ) {
            banner.enabled = true;

            // マテリアルはそのまま利用してはいけないので
            // 複製してそちらに画像を設定する.
            if ( material != null ) {
                Destroy(material);
            }
            // Makes a fresh copy each time; the earlier copy was destroyed just above.
            material = new Material(banner.material);
            banner.material = material;
            material.mainTexture = texture;
            // Resizes the widget to the texture's pixel size.
            banner.MakePixelPerfect ();
        }

        www.Dispose();

        // Clearing the URL makes isDownloading false, so OnEnable won't download again.
        requestUrl = null;

        yield break;
    }

    private void OnClickBanner()
    {
        if ( Info == null ) { return; }

        // The click is saved only when there is a new-marker to hide.
        if ( newObject != null ) {
            SaveClickTime();
            newObject.SetActive(false);
        }

        // TransitionDest is a number cast to SCENE. Option carries the URL for the web view and
        // external cases.
        switch ( (SCENE)Info.TransitionDest ) {
        case SCENE.WEBVIEW:
            WebViewWindow.OpenWindow(Info.Option);
            break;

        case SCENE.EXTERNAL:
            Application.OpenURL( Info.Option );
            break;

        case SCENE.SHOP:
            GameMainObject.GoToShop();
            break;

        // プレミアガチャ.
        case SCENE.GACHA_PREMIUM:
            // 現時点ではガチャIDを指定する必要ない.
            Griffon.Models.GachaModel.Get().ResetLineupSelect();
            GameMainObject.GoToGacha(UIGachaMenu.GachaDisplayType.PremiumGacha);
            break;

        // Ex Event ガチャ Anima.
        case SCENE.LOTTERY_DRIBLE:
            GoToEventLot(LOTTERY_POSITION.ANIMA);
            break;

        // Ex Event ガチャ Syngeneia.
        case SCENE.LOTTERY_DRIVE:
            GoToEventLot(LOTTERY_POSITION.SYNGEINA);
            break;

        // Ex Event ガチャ Nachtreib.
        case SCENE.LOTTERY_KNOW:
            GoToEventLot(LOTTERY_POSITION.NACHTREIB);
            break;

        // Ex Event ガチャ Xevel.
        case SCENE.LOTTERY_LIGHTNING:
            GoToEventLot(LOTTERY_POSITION.XEVEL);
            break;

        case SCENE.COLOSSEUM:
            // For these three screens, a locked function makes the click do nothing.
            if ( !GameButton.IsFunctionLocked(ButtonEventID.Permanent_Vs) ) {
                GameMainObject.GoToVs();
            }
            break;

        case SCENE.SYNTHESIS:
            if ( !GameButton.IsFunctionLocked(ButtonEventID.Permanent_Synthesis) ) {
                GameMainObject.GoToSynthesis();
            }
            break;

        case SCENE.QUEST:
            if ( !GameButton.IsFunctionLocked(ButtonEventID.Permanent_Quest) ) {
                GameMainObject.GoToNormalQuest(false);
            }
            break;
        default:
            // Unmapped values only log a warning.
            Logger.Warning("Unknown TransitionDest " + Info.TransitionDest);
            break;
        }
    }

    /// <summary>
    /// EXイベント抽選会に遷移.
    /// </summary>
    /// <param name="position"></param>
    private void GoToEventLot(GriffonData.LOTTERY_POSITION position)
    {
        // The first callback opens the Ex event gacha for this position; the second falls back to
        // the gacha top.
        GachaModel.IsDuringExEventLot(position, info =>
        {
            GameMainObject.GoToGacha(UIGachaMenu.GachaDisplayType.ExEventGacha, position);
        }, () =>
        {
            GameMainObject.GoToGacha(UIGachaMenu.GachaDisplayType.Top);
        });
    }

    /// <summary>
    /// Create the specified banner item, prefab and root.
    /// </summary>
    /// <param name="itemPrefab">Item prefab.</param>
    /// <param name="root">Root.</param>
    public static GameObject CreateItem(GameObject itemPrefab, GameObject root)
    {
        // The caller still has to call Setup on the returned object's BannerItem.
        var prefabObject = GameObject.Instantiate(itemPrefab) as GameObject;
        Griffon.Utility.LinkObject(root, prefabObject);

        return prefabObject;
    }
}
