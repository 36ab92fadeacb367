/*
 * Scrolls a clipped, draggable panel from code. UpdateParams reads the panel's clip rectangle and
 * the draggable content's bounds. From the chosen starting corner it derives the offset to the
 * start position and the centre of the scrollable range. Every move goes through Move, which
 * shifts the clip range by the offset and the transform by the opposite amount. MoveOffset first
 * clamps the offset to the range when limiting is on. MoveOffsetTween drives the same path over
 * time through the tweener base, applying only each frame's increment in OnUpdate.
 */
using System;
using UnityEngine;

/// <summary>
/// UIパネルをオフセットに応じてスクロールさせるクラス
/// </summary>
[RequireComponent(typeof(UIDraggablePanel))]
public class UIDraggablePanelScroller : UITweener
{
    //===========================================================
    // プロパティ
    //===========================================================

    /// <summary>
    /// スクロールの開始地点
    /// </summary>
    public enum StartingPoint
    {
        /// <summary>左上</summary>
        TopLeft,
        /// <summary>上</summary>
        Top,
        /// <summary>右上</summary>
        TopRight,
        /// <summary>左</summary>
        Left,
        /// <summary>中央</summary>
        Center,
        /// <summary>右</summary>
        Right,
        /// <summary>左下</summary>
        BottomLeft,
        /// <summary>下</summary>
        Bottom,
        /// <summary>右下</summary>
        BottomRight,
    };

    //===========================================================
    // インスペクタ設定
    //===========================================================

    /// <summary>スクロールの開始ポジション</summary>
    [SerializeField]
    private StartingPoint _startingPoint = StartingPoint.Center;

    /// <summary>スクロールに制限を加えるか</summary>
    [SerializeField]
    private bool _isScrollLimit = true;

    //===========================================================
    // メンバ変数
    //===========================================================

    /// <summary>UIパネルのキャッシュ</summary>
    private UIPanel _panel;

    /// <summary>UIパネルのドラッグアブル機能のキャッシュ</summary>
    private UIDraggablePanel _draggable;

    /// <summary>スクロールの開始位置</summary>
    private Vector3 _baseOffset = Vector3.zero;

    /// <summary>スクロールのセンター開始位置</summary>
    private Vector3 _scrollCenter = Vector3.zero;

    /// <summary>スクロール範囲をキャッシュ</summary>
    private UnityEngine.Rect _scrollRect = new UnityEngine.Rect();

    /// <summary>スクロール範囲のサイズを計算時、キャッシュしておく用</summary>
    private Vector2 _scrollRange = Vector2.zero;

    /// <summary>クリッピングエリアの中心座標をキャッシュ</summary>
    private Vector3 _clippingCenter = Vector3.zero;

    /// <summary>クリッピングエリアをキャッシュ</summary>
    private Vector3 _clippingArea = Vector3.zero;

    /// <summary>前回のFactor</summary>
    private float _prevFactor = 0.0f;

    /// <summary>オフセット</summary>
    private Vector3 _tweenOffset = Vector3.zero;

    /// <summary>トゥイーン終了時の通知</summary>
    private Action _onTweenFinish = null;

    //===========================================================
    // パブリック関数
    //===========================================================

    public Vector3 ClipCenter { get { return _clippingCenter; } }
    /// <summary>
    /// Size of the clip area, already reduced by the soft edges when soft clipping is used.
    /// </summary>
    public Vector3 ClipArea { get { return _clippingArea; } }
    /// <summary>
    /// When true, MoveOffset clamps every offset, including each tween step.
    /// </summary>
    public bool ScrollLimit
    {
        get { return _isScrollLimit; }
        set { _isScrollLimit = value; }
    }

    /// <summary>
    /// スタート時のコールバック
    /// </summary>
    void Start()
    {
        // Either component may be missing. Move and MovePos then do nothing, and UpdateParams
        // keeps its previously cached values for that part.
        _panel = gameObject.GetComponent<UIPanel>();
        _draggable = gameObject.GetComponent<UIDraggablePanel>();

        //開始位置に移動
        MoveStartingPoint();
    }

    /// <summary>
    /// 基礎点に移動
    /// </summary>
    public void MoveStartingPoint()
    {
        //パラメータ更新
        UpdateParams();

        //スクロール
        Move(_baseOffset);
    }

    /// <summary>
    /// 対象点へ移動
    /// </summary>
    /// <param name="position">移動を行いたいポジション</param>
    public void MovePos(Vector3 position)
    {
        if (_panel == null)
        {
            return;
        }

        //パラメータ更新
        UpdateParams();

        // The point is converted into the panel's local space. Moving by its distance from the
        // clip centre brings that point to the centre of the view, within the clamp limits.
        Vector3 relativePos = this.transform.InverseTransformPoint(position);

        MoveOffset(relativePos - this._clippingCenter);
    }

    /// <summary>
    /// 指定座標分移動
    /// </summary>
    /// <param name="offset">移動ベクトル</param>
    public void MoveOffset(Vector3 offset)
    {
        if (_isScrollLimit)
        {
            offset = ClampOffsetToRangelimit(offset);
        }

        // Move is also called directly by MoveStartingPoint, so the jump to the starting point is
        // never clamped.
        Move(offset);
    }

    /// <summary>
    /// 指定座標分移動
    /// </summary>
    /// <param name="offset">移動ベクトル</param>
    private void Move(Vector3 offset)
    {
        // Removes any spring animation on the panel so that it does not pull the view back while
        // the offset is applied.
        if (_panel != null)
        {
            //UIの跳ね返り機能を切る
            Destroy(gameObject.GetComponent<SpringPanel>());

            //クリッピングエリアのオフセットを動かす
            _panel.clipRange += new Vector4(offset.x, offset.y, 0f, 0f);

            //UIを反対方向に動かす
            this.transform.localPosition -= new Vector3(offset.x, offset.y, 0f);
        }
    }

    /// <summary>
    /// アニメーションをつけて移動
    /// </summary>
    /// <param name="offset">移動ベクトル</param>
    /// <param name="onTweenFinish"></param>
    public void MoveOffsetTween(Vector3 offset, Action onTweenFinish)
    {
        _tweenOffset = offset;
        _prevFactor = 0.0f;
        _onTweenFinish = onTweenFinish;

        // リセットしてからアニメーション開始
        base.Reset();
        base.Play(true);
    }

    //===========================================================
    // ゲーム内部呼び出し関数
    //===========================================================

    /// <summary>
    /// オフセットをスクロールの範囲制限以内に収める
    /// </summary>
    /// <param name="offset">オフセット</param>
    /// <returns>制限以内に収めたオフセット</returns>
    private Vector3 ClampOffsetToRangelimit(Vector3 offset)
    {
        //スクロールRectの更新
        UpdateScrollRect();

        //右端の制限
        float rightLimit = _scrollRect.xMax - _clippingCenter.x;

        //左端の制限
        float leftLimit = _scrollRect.xMin - _clippingCenter.x;

        //制限以内に収める
        offset.x = Mathf.Clamp(offset.x, leftLimit, rightLimit);

        //上端の制限
        float topLimit = _scrollRect.yMax - _clippingCenter.y;

        //下端の制限
        float bottomLimit = _scrollRect.yMin - _clippingCenter.y;

        //制限以内に収める
        offset.y = Mathf.Clamp(offset.y, bottomLimit, topLimit);

        // Example: content 1000 wide, a clip area 400 wide and a scroll centre of 0 allow the clip
        // centre from -300 to 300. With the clip centre at 100, the x offset is clamped to between
        // -400 and 200. The limits are relative to the current clip centre, so they are recomputed
        // on every call.
        return offset;
    }

    /// <summary>
    /// スクロール範囲のRectを更新
    /// </summary>
    private void UpdateScrollRect()
    {
        //パラレータ更新
        UpdateParams();

        float top = _scrollCenter.y;
        float bottom = _scrollCenter.y;

        // When the content fits inside the clip area on an axis, the range collapses to the scroll
        // centre there, so a clamped offset moves the clip centre exactly onto it.
        if (_clippingArea.y < _scrollRange.y)
        {
            //スクロール範囲がクリッピングエリアを超える時
            //はみ出した分だけを上下それぞれ加算

            bottom -= (_scrollRange.y - _clippingArea.y) * 0.5f;
            top += (_scrollRange.y - _clippingArea.y) * 0.5f;
        }

        float right = _scrollCenter.x;
        float left = _scrollCenter.x;

        if (_clippingArea.x < _scrollRange.x)
        {
            //スクロール範囲がクリッピングエリアを超える時
            //はみ出した分だけを左右それぞれ加算

            left -= (_scrollRange.x - _clippingArea.x) * 0.5f;
            right += (_scrollRange.x - _clippingArea.x) * 0.5f;
        }

        _scrollRect.xMin = left;
        _scrollRect.xMax = right;
        _scrollRect.yMin = bottom;
        _scrollRect.yMax = top;
    }

    /// <summary>
    /// スクロールのパラメータを更新
    /// </summary>
    public void UpdateParams()
    {
        if (_panel != null)
        {
            //クリッピングエリアを更新
            _clippingCenter = new Vector3(_panel.clipRange.x, _panel.clipRange.y);
            // clipRange holds the centre in x and y and the width and height in z and w. Example:
            // a 400 x 300 clip with soft clipping and softness 10 x 20 is reduced below to 380 x
            // 260, leaving the fading edges out of the usable area.
            _clippingArea = new Vector3(_panel.clipRange.z, _panel.clipRange.w);

            //クリッピングを曲線でする時
            if (_panel.clipping == UIDrawCall.Clipping.SoftClip)
            {
                //クリッピングの曲線部分を考慮してクリッピングエリアを縮小する
                _clippingArea.x -= _panel.clipSoftness.x * 2.0f;
                _clippingArea.y -= _panel.clipSoftness.y * 2.0f;
            }
        }

        if (_draggable != null)
        {
            //スクロール範囲のサイズを更新
            _scrollRange = new Vector2(_draggable.bounds.size.x, _draggable.bounds.size.y);
        }

        //スクロール開始位置計算用の値
        Vector2 offset = new Vector2(_clippingArea.x * 0.5f, _clippingArea.y * 0.5f);
        // Half of the clip area and half of the content size. Each starting point picks the signs:
        // x is positive for the left side and y is negative for the top.
        Vector2 scroll = new Vector2(_scrollRange.x * 0.5f, _scrollRange.y * 0.5f);
        Vector3 clipRange = Vector3.zero;
        Vector3 scrollCenter = Vector3.zero;

        //スクロール開始位置の計算
        switch (_startingPoint)
        {
            //左上スタート
            case StartingPoint.TopLeft:
                clipRange = new Vector2(offset.x, -offset.y);
                scrollCenter = new Vector3(scroll.x, -scroll.y);
                break;

            //上スタート
            case StartingPoint.Top:
                clipRange = new Vector2(0, -offset.y);
                scrollCenter = new Vector3(0, -scroll.y);
                break;

            //右上スタート
            case StartingPoint.TopRight:
                clipRange = new Vector2(-offset.x, -offset.y);
                scrollCenter = new Vector3(-scroll.x, -scroll.y);
                break;

            //左スタート
            case StartingPoint.Left:
                clipRange = new Vector2(offset.x, 0);
                scrollCenter = new Vector3(scroll.x, 0);
                break;

            //中央スタート
            case StartingPoint.Center:
                clipRange = new Vector2(0, 0);
                scrollCenter = new Vector3(0, 0);
                break;

            //右スタート
            case StartingPoint.Right:
                clipRange = new Vector2(-offset.x, 0);
                scrollCenter = new Vector3(-scroll.x, 0);
                break;

            //左下スタート
            case StartingPoint.BottomLeft:
                clipRange = new Vector2(offset.x, offset.y);
                scrollCenter = new Vector3(scroll.x, scroll.y);
                break;

            //下スタート
            case StartingPoint.Bottom:
                clipRange = new Vector2(0, offset.y);
                scrollCenter = new Vector3(0, scroll.y);
                break;

            //右下スタート
            case StartingPoint.BottomRight:
                clipRange = new Vector2(-offset.x, offset.y);
                scrollCenter = new Vector3(-scroll.x, scroll.y);
                break;
        }

        //クリッピングの開始オフセットを計算
        _baseOffset = clipRange - this._clippingCenter;
        _scrollCenter = scrollCenter;
    }

    /// <summary>
    /// アニメーションの更新時
    /// </summary>
    /// <param name="factor"></param>
    /// <param name="isFinished"></param>
    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (isFinished == false)
        {
            // 前回値を含んだオフセットを引く
            Vector3 offset = (_tweenOffset * factor) - (_tweenOffset * _prevFactor);
            // Example: a tween offset of 300 with factors 0.25 and then 0.5 moves 75 and then
            // another 75. The pieces add up to the offset times the latest factor, but each piece
            // is clamped separately when limiting is on.
            _prevFactor = factor;

            // 移動
            MoveOffset(offset);
        }
        else
        {
            // The final frame applies the remaining distance up to the final factor.
            Vector3 offset = (_tweenOffset * factor) - (_tweenOffset * _prevFactor);
            _prevFactor = factor;
            MoveOffset(offset);

            // The callback is invoked and then cleared, so it fires once per finished tween.
            if (_onTweenFinish != null)
            {
                _onTweenFinish();
                _onTweenFinish = null;
            }
        }
    }
}
