/*
 * Moves a horizontally scrolling list of line-up items one page at a time and decides whether the
 * page buttons should be locked. Awake collects the list's items once and records those with the
 * lowest and the highest list index. Each page handler finds the item at the visible edge, picks a
 * target item a fixed number of indices away, and tweens the scroller by the horizontal distance
 * between the two, recentering once the tween ends. Item positions are compared with the clip
 * edges in the scroller's local space after the clip centre is subtracted.
 */
using UnityEngine;

/// <summary>
/// UIパネルをオフセットに応じてスクロールさせるクラス
/// </summary>
public class UIDraggablePanelScrollerPageEjection : GriffonBehaviour
{
    //===========================================================
    // インスペクタ設定
    //===========================================================
    [SerializeField] private UILineUp m_listRoot;
    [SerializeField] private UIDraggablePanelScroller m_panelScroller;
    [SerializeField] private GameButton m_ButtonPageNext;
    [SerializeField] private GameButton m_ButtonPagePrev;
    /// <summary>
    /// Number of list indices that one page step moves.
    /// </summary>
    [SerializeField] private int m_scrollMoveItemNum = 5;
    [SerializeField] private UIExCenterOnChild centeringScript;

    /// <summary>
    /// Gathered once in Awake, so items added to the list later are not considered.
    /// </summary>
    private UILineUpItem[] m_listItems;
    private UILineUpItem m_topItem;
    private UILineUpItem m_endItem;

    // メモリ軽減のためキャッシュ
    Vector3 m_scrollCenterCash = Vector3.zero;

    void Awake()
    {
        SetPageEjectionParams();
    }

    /// <summary>
    /// パラメータ設定
    /// </summary>
    private void SetPageEjectionParams()
    {
        // Items on inactive children are not collected, because the parameterless
        // GetComponentsInChildren skips them.
        m_listItems = m_listRoot.GetComponentsInChildren<UILineUpItem>();

        foreach (UILineUpItem item in m_listItems)
        {
            // On ties the first item found is kept; with no items, both ends stay null.
            if (m_topItem == null || item.m_listIndex < m_topItem.m_listIndex)
            {
                m_topItem = item;
            }

            if (m_endItem == null || m_endItem.m_listIndex < item.m_listIndex)
            {
                m_endItem = item;
            }
        }
    }

    /// <summary>
    /// ページ送りボタンの全体フレーム内可能判定
    /// </summary>
    private void SetButtonLock()
    {
        if (m_panelScroller == null)
        {
            return;
        }

        m_panelScroller.UpdateParams();
        Vector3 scrollCenter = m_panelScroller.ClipCenter;

        // 移動していた時のみ処理する
        if (scrollCenter != m_scrollCenterCash)
        {
            SetButtonPageNextLock();
            SetButtonPagePrevLock();

            m_scrollCenterCash = scrollCenter;
        }
    }

    /// <summary>
    /// 次ページに遷移するボタンLock判定
    /// </summary>
    private void SetButtonPageNextLock()
    {
        if (m_ButtonPageNext == null || m_listRoot == null || m_panelScroller == null)
        {
            return;
        }

        float? clipEnd = GetClipRight();    // 絶対座標でクリッピング右端取得
        if (clipEnd == null) { return; }

        m_panelScroller.UpdateParams();
        Vector3 scrollCenter = m_panelScroller.ClipCenter;

        // 右端のオブジェクトを取得
        Transform gamObjectTransform = m_panelScroller.gameObject.transform;
        // The end item's position in the scroller's local space, offset by the clip centre, is
        // compared with the right clip edge. Next is locked when the end item lies left of that
        // edge.
        Vector3 endItemPosition = gamObjectTransform.InverseTransformPoint(m_endItem.gameObject.transform.position);
        endItemPosition -= scrollCenter;

        if (clipEnd != null && endItemPosition.x < clipEnd)
        {
            m_ButtonPageNext.SetButtonLock(true);
        }
        else
        {
            m_ButtonPageNext.SetButtonLock(false);
        }
    }

    /// <summary>
    /// 前ページに遷移するボタンLock判定
    /// </summary>
    private void SetButtonPagePrevLock()
    {
        if (m_ButtonPagePrev == null || m_listRoot == null || m_panelScroller == null)
        {
            return;
        }

        float? clipStart = GetClipLeft();   // 絶対座標でクリッピング左端取得
        if (clipStart == null) { return; }

        m_panelScroller.UpdateParams();
        Vector3 scrollCenter = m_panelScroller.ClipCenter;

        // 左端のオブジェクトを取得
        Transform gamObjectTransform = m_panelScroller.gameObject.transform;
        // Prev is locked when the top item lies right of the left clip edge.
        Vector3 topItemPosition = gamObjectTransform.InverseTransformPoint(m_topItem.gameObject.transform.position);
        topItemPosition -= scrollCenter;

        if (clipStart != null && clipStart < topItemPosition.x)
        {
            m_ButtonPagePrev.SetButtonLock(true);
        }
        else
        {
            m_ButtonPagePrev.SetButtonLock(false);
        }
    }

    /// <summary>
    /// 前のページへ移動する
    /// </summary>
    /// <param name="gameobject"></param>
    private void ButtonPagePrev(GameObject gameobject)
    {
        if (m_listRoot == null)
        {
            return;
        }

        UILineUpItem itemBasefront = null;      // 1列前の基礎オブジェクト | 移動後の最右オブジェクトになる
        UILineUpItem itemBackMost = null;       // 移動後最初側オブジェクト

        itemBasefront = GetMostRightItem();     // 最右オブジェクトを取得
        if (itemBasefront == null) { return; }  // ありえないが、一番右のオブジェクトが取れなかったら処理しない

        // Example: with the right-most visible item at index 12 and a step of 5, the target is 7.
        // The item with the smallest index of 7 or more becomes the destination.
        int endIndex = itemBasefront.m_listIndex - m_scrollMoveItemNum;    // 目標とするリストインデックス番

        // 目標とするリストインデックス番に一番近く、最初側のオブジェクトを探索
        foreach (UILineUpItem item in m_listItems)
        {
            if (endIndex <= item.m_listIndex)   // 一番最初側のリストインデックス番が多きいものを探す
            {
                if (itemBackMost == null || item.m_listIndex < itemBackMost.m_listIndex)
                {
                    itemBackMost = item;
                }
            }
        }
        if (itemBackMost == null) { return; }  // ありえないが、移動していいオブジェクトが取れなかったら

        // ローカル座標系に変換
        Transform gamObjectTransform = m_panelScroller.gameObject.transform;
        Vector3 itembaseLocalPos = new Vector3();
        itembaseLocalPos = gamObjectTransform.InverseTransformPoint(itemBasefront.transform.position);
        Vector3 itemBackMostLocalPos = new Vector3();
        itemBackMostLocalPos = gamObjectTransform.InverseTransformPoint(itemBackMost.transform.position);

        // ローカル座標系での移動量を求める
        Vector3 moveOffset = new Vector3(itemBackMostLocalPos.x - itembaseLocalPos.x, 0.0f, 0.0f);

        // Recenter runs only after the tween has ended, so it does not act while the stepwise
        // movement is still running.
        m_panelScroller.MoveOffsetTween(moveOffset, () =>
        {
            centeringScript.Recenter();
        });
    }

    /// <summary>
    /// 次のページへ移動する
    /// </summary>
    /// <param name="gameobject"></param>
    private void ButtonPageNext(GameObject gameobject)
    {
        if (m_listRoot == null)
        {
            return;
        }

        UILineUpItem itemBasefront = null;       // 1列前の基礎オブジェクト | 移動後最初側オブジェクト
        UILineUpItem itemBackMost = null;        // 移動後の最終オブジェクト

        itemBasefront = GetMostLeftItem();     // 最左オブジェクトを取得
        if (itemBasefront == null) { return; }  // ありえないが、一番左のオブジェクトが取れなかったら処理しない

        // Example: a left-most visible index of 3 and a step of 5 give a target of 8. The item
        // with the largest index of 8 or less becomes the destination.
        int endIndex = itemBasefront.m_listIndex + m_scrollMoveItemNum;    // 目標とするリストインデックス番

        // 目標とするリストインデックス番に一番近く、最終側のオブジェクトを探索
        foreach (UILineUpItem item in m_listItems)
        {
            if (item.m_listIndex <= endIndex)
            {
                if (itemBackMost == null || itemBackMost.m_listIndex < item.m_listIndex)
                {
                    itemBackMost = item;
                }
            }
        }
        if (itemBackMost == null) { return; }  // ありえないが、移動していいオブジェクトが取れなかったら

        Transform gamObjectTransform = m_panelScroller.gameObject.transform;
        Vector3 itembaseLocalPos = gamObjectTransform.InverseTransformPoint(itemBasefront.transform.position);
        Vector3 itemBackMostLocalPos = gamObjectTransform.InverseTransformPoint(itemBackMost.transform.position);

        // ローカル座標系での移動量を求める
        Vector3 moveOffset = new Vector3(itemBackMostLocalPos.x - itembaseLocalPos.x, 0.0f, 0.0f);

        m_panelScroller.MoveOffsetTween(moveOffset, () =>
        {
            centeringScript.Recenter();
        });
    }

    /// <summary>
    /// 今見えてる中で最右のアイテムを取得
    /// </summary>
    /// <returns></returns>
    private UILineUpItem GetMostRightItem()
    {
        UILineUpItem rightMostItem = null;
        Vector3 rightMostItemLocalPos = Vector3.zero;

        Transform gamObjectTransform = m_panelScroller.gameObject.transform;
        float? clipRight = GetClipRight();      // クリッピング右端取得

        if (clipRight == null || m_panelScroller == null)
        {
            return null;
        }

        m_panelScroller.UpdateParams();
        Vector3 scrollCenter = m_panelScroller.ClipCenter;

        // The first item in the list seeds the result. After that, an item replaces it only if it
        // lies left of the right clip edge and further right than the current choice.
        foreach (UILineUpItem item in m_listItems)
        {
            Vector3 relatePos = gamObjectTransform.InverseTransformPoint(item.gameObject.transform.position);
            relatePos -= scrollCenter;

            // 最右オブジェクトを見つける
            if (rightMostItem == null || (clipRight != null && relatePos.x < clipRight && rightMostItemLocalPos.x < relatePos.x))
            {
                rightMostItemLocalPos = relatePos;
                rightMostItem = item;
            }
        }

        return rightMostItem;
    }

    /// <summary>
    /// 今見えてる中で最左のアイテムを取得
    /// </summary>
    /// <returns></returns>
    private UILineUpItem GetMostLeftItem()
    {
        UILineUpItem rightMostItem = null;
        Vector3 rightMostItemLocalPos = Vector3.zero;

        Transform gamObjectTransform = m_panelScroller.gameObject.transform;
        float? clipRight = GetClipLeft();      // クリッピング左端取得

        if (clipRight == null || m_panelScroller == null)
        {
            return null;
        }

        m_panelScroller.UpdateParams();
        Vector3 scrollCenter = m_panelScroller.ClipCenter;

        // The first item seeds the result. An item right of the left clip edge replaces it when
        // that item is further left, or when the current choice sits at or beyond that edge, so an
        // out-of-view seed gives way to any visible item.
        foreach (UILineUpItem item in m_listItems)
        {
            Vector3 relatePos = gamObjectTransform.InverseTransformPoint(item.gameObject.transform.position);
            relatePos -= scrollCenter;

            // 最左オブジェクトを見つける
            if (rightMostItem == null || (clipRight != null && clipRight < relatePos.x && (relatePos.x < rightMostItemLocalPos.x || rightMostItemLocalPos.x <= clipRight)))
            {
                rightMostItemLocalPos = relatePos;
                rightMostItem = item;
            }
        }

        return rightMostItem;
    }

    /// <summary>
    /// アイテムスクロールインビューの右端座標を取得
    /// </summary>
    /// <returns>クリッピング右端ローカル座標</returns>
    private float? GetClipRight()
    {
        if (m_panelScroller == null || m_listRoot == null)
        {
            return null;
        }

        m_panelScroller.UpdateParams();
        Vector3 scrollCenter = m_panelScroller.ClipCenter;
        Vector3 clipEnd = m_panelScroller.ClipArea;

        // Example: a scroller local x of -100, a clip width of 400 and a clip centre x of 100 give
        // a right edge of 200.
        return m_panelScroller.gameObject.transform.localPosition.x + clipEnd.x * 0.5f + scrollCenter.x;
    }

    /// <summary>
    /// アイテムスクロールインビューの左端座標を取得
    /// </summary>
    /// <returns>クリッピング左端ローカル座標</returns>
    private float? GetClipLeft()
    {
        if (m_panelScroller == null || m_listRoot == null)
        {
            return null;
        }

        m_panelScroller.UpdateParams();
        Vector3 scrollCenter = m_panelScroller.ClipCenter;
        Vector3 clipStart = m_panelScroller.ClipArea;
        // With the same values, the left edge is -100 - 200 + 100 = -200.
        return m_panelScroller.gameObject.transform.localPosition.x - clipStart.x * 0.5f + scrollCenter.x;
    }
}
