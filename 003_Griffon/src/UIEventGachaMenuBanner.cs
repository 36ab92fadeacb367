/*
 * Shows the banners for one lottery position. SetTarget activates each entry whose position
 * matches and hides the rest, so duplicate positions all show and no match hides every banner.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIEventGachaMenuBanner : GriffonBehaviour 
{
    [SerializeField]
    private List<EventGachaMenuBannerTargetInfo> bannerList;

    public void SetTarget(GriffonData.LOTTERY_POSITION targetPosition)
    {
        EventGachaMenuBannerTargetInfo target = null;
        for(int i = 0; i < this.bannerList.Count; i++){
            // 対象のガチャ情報に設定にしたがってバナー切り替え
            target = this.bannerList[i];
            target.rootObject.SetActive(target.objectTarget == targetPosition); 
        }
    }

    /// <summary>
    /// Serializable, so the list is set up in the Inspector; each entry pairs a root object with
    /// its position.
    /// </summary>
    [System.Serializable]
    private class EventGachaMenuBannerTargetInfo
    {
        // バナー制御オブジェクトリスト
        [SerializeField]
        public GameObject rootObject;
        // 制御対象の位置と紐付け
        [SerializeField]
        public GriffonData.LOTTERY_POSITION objectTarget;
    }
}
