/// <summary>
/// Google AdWords.
/// </summary>
public static class GoogleAdWords {
    // コンバージョンID
    public  const string    CONVERSION_ID               = "YOUR_CONVERSION_ID";
    
    // スクリーン名（リマーケティング用）
    public  const string    SCREENNAME_TAP_TO_START     = "Tap_to_Start";
    /// <summary>
    /// The screen names are public so other code can use them, and each Remarketing call pairs one
    /// of them with its own label.
    /// </summary>
    public  const string    SCREENNAME_TUTORIAL_FINISH  = "tutorial_kanryo";
    public  const string    SCREENNAME_PURCHASE_FINISH  = "kakin_kanryo";
    
    // ラベル（コンバージョン用）
    private const string    LABEL_INSTALL               = "YOUR_INSTALL_CONVERSION_LABEL";
    /// <summary>
    /// The conversion labels stay private, so callers reach them only through ConversionInstall and
    /// ConversionPurchase.
    /// </summary>
    private const string    LABEL_PURCHASE              = "YOUR_PURCHASE_CONVERSION_LABEL";
    
    // ラベル（リマーケティング用）
    private const string    LABEL_TAP_TO_START          = "YOUR_TAP_TO_START_LABEL";
    private const string    LABEL_TUTORIAL_FINISH       = "YOUR_TUTORIAL_FINISH_LABEL";
    private const string    LABEL_PURCHASE_FINISH       = "YOUR_PURCHASE_FINISH_LABEL";
    
    // GoogleAdWordsクラスの実体
    private static IGoogleAdWords   instance = null;
    
    // GoogleAdWordsクラスの取得
    private static IGoogleAdWords GetInstance() {
        // The instance is created lazily on the first call to any public method and reused for
        // every later call, so all sends go through one AndroidGoogleAdWords object.
        if( instance == null ) {
            instance = new AndroidGoogleAdWords();
        }
        return instance;
    }
    
    // コンバージョン計測
    public static void ConversionInstall() {
        // Install always reports the fixed value "1" with false as the third argument, while
        // purchase passes the caller's value with true.
        GetInstance().Conversion( LABEL_INSTALL, "1", false );
    }
    /// <summary>
    /// The value string is forwarded unchanged, with no check for null or empty.
    /// </summary>
    public static void ConversionPurchase( string value ) {
        GetInstance().Conversion( LABEL_PURCHASE, value, true );
    }
    
    // リマーケティング用イベント送信
    public static void RemarketingTapToStart() {
        // Each remarketing method sends a fixed pair of label and screen name, and takes nothing
        // from the caller.
        GetInstance().Remarketing( LABEL_TAP_TO_START, SCREENNAME_TAP_TO_START );
    }
    public static void RemarketingTutorialFinish() {
        GetInstance().Remarketing( LABEL_TUTORIAL_FINISH, SCREENNAME_TUTORIAL_FINISH );
    }
    public static void RemarketingPurchaseFinish() {
        GetInstance().Remarketing( LABEL_PURCHASE_FINISH, SCREENNAME_PURCHASE_FINISH );
    }
    
}
