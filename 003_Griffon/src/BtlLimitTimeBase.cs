using UnityEngine;
using Griffon.Models;
using Griffon.mission_protocol;

/// <summary>
/// ｸｴｽﾄ制限時間UI
/// 
/// 0=制限時間なし
/// 1=自然増加
/// 2=自然減少
/// 3=受取加算
/// 4=受取減算
/// 5=自然増加受取減算
/// 6=自然減少受取加算
/// </summary>
public abstract class BtlLimitTimeBase : WindowBase
{
	/// <summary>
	/// 制限時間ラベル
	/// </summary>
	[SerializeField]
	private UILabel timeLabel;

    /// <summary>
    /// 時間警告のアニメーション
    /// </summary>
    [SerializeField]
    private Animation warningAnim;

    /// <summary>
    /// 警告扱いにする残り時間。秒で指定。
    /// </summary>
    [SerializeField]
    private int warningTime = 30;

    /// <summary>
    /// 警告色。残り時間のラベル。
    /// </summary>
    [SerializeField]
    private Color warningColor = Color.red;

    /// <summary>
    /// 通常色。
    /// </summary>
    [SerializeField]
    private Color normalColor = Color.white;

    /// <summary>
    /// タイマーのフォーマット
    /// </summary>
    private string timerFormat;

	/// <summary>
	/// 計測停止フラグ
	/// </summary>
	private bool IsPause { get; set; }

    /// <summary>
    /// タイムカウントダウンするかフラグ
    /// </summary>
    private bool IsCountDown { get; set; }

    /// <summary>
    /// 残り時間が警告を発しているかどうか。
    /// </summary>
    private bool IsWarning { get; set; }

    /// <summary>
    /// 警告を発することになる残り時間
    /// </summary>
    private System.TimeSpan WarningThreshold { get; set; }
	
    /// <summary>
    /// 目対象のモデルを取得します。
    /// </summary>
    protected abstract Griffon.Models.BattleTimeLimit GetTargetModel();

    /// <summary>
    /// 開始します。
    /// </summary>
    private void Awake() {

        // Converts the serialized second count into a TimeSpan once; later Inspector edits to
        // warningTime do not apply.
        WarningThreshold = new System.TimeSpan( 0, 0, warningTime );

        // Hidden unless a subclass returns true; the model's change notice opens it when a limit
        // is set.
        gameObject.SetActive(InisializeActivate());

		// バトルUIとのデリゲート登録
		BtlUIMain instance = BtlUIMain.GetInstance();
		if( instance != null ) {
			instance.notify_result_start += OnNotifyResultStart;
		}

		// リミットタイマーのデリゲート登録
		GetTargetModel().OnChange += OnChangeBattleTime;
        timerFormat = StringTableHelper.GetStringData( 57, 50 );
	}
	
    /// <summary>
    /// 破棄時の処理を行います。
    /// </summary>
	private void OnDestroy()
    {
		// バトルUIとのデリゲート解除
		BtlUIMain instance = BtlUIMain.GetInstance();
		if( instance != null ) {
			instance.notify_result_start -= OnNotifyResultStart;
		}

		// リミットタイマーのデリゲート解除
		GetTargetModel().OnChange -= OnChangeBattleTime;
	}
	
    /// <summary>
    /// 毎フレーム呼びだされ、更新処理を行います。
    /// </summary>
	virtual protected void Update()
    {
        if (!IsPause) {
            // Pause is set only when results start; a later limit change clears it.
            UpdateTime(GetTargetModel().GetTimeLimit(), timeLabel);
        }
	}
	
    /// <summary>
    /// 時分を設定します。
    /// </summary>
    /// <param name="time">設定する時間</param>
    /// <param name="label">設定するラベル</param>
	private void UpdateTime(System.TimeSpan time, UILabel label)
    {
		// Only minutes and seconds are shown, so hours drop out: 1:05:30 displays as 05:30.
		int min = time.Minutes;
		int sec = time.Seconds;
        label.text = string.Format( timerFormat, min, sec );

        // Warnings apply only to counting-down types; counting-up timers never turn red.
        bool needWarning = IsCountDown && (WarningThreshold >= time);

        // The animation plays once, on the frame the warning starts, not every frame.
        if (needWarning && !IsWarning) {
            ActiveAnimation.Play(warningAnim, AnimationOrTween.Direction.Forward);
        }

        IsWarning = needWarning;
        label.color = IsWarning ? warningColor : normalColor;
	}
	
    /// <summary>
    /// リザルト開始通信時の処理
    /// </summary>
    /// <param name="result">リザルト</param>
	private void OnNotifyResultStart( string result )
    {
		IsPause = true;
		gameObject.SetActive( false );
	}

    /// <summary>
    /// リミットタイマーが変化したときの処理
    /// </summary>
    /// <param name="model">変化したモデル</param>
    private void OnChangeBattleTime( BattleTimeLimit model )
    {
        if( model.TimeLimitType == quest_timer_type.LIM_NONE ) {
            Close();
        } else {
            IsPause = false;
            // These three types reduce time by themselves or through receiving, so only they can
            // run out.
            IsCountDown = (model.TimeLimitType == quest_timer_type.LIM_REAL_DOWN)
                || (model.TimeLimitType == quest_timer_type.LIM_ACCEP_SUB)
                || (model.TimeLimitType == quest_timer_type.LIM_REAL_DOWN_ACCEP_ADD);
            Open();
        }
    }

    /// <summary>
    /// 有効にします。
    /// </summary>
    protected virtual bool InisializeActivate()
    {
        return false;
    }
}
