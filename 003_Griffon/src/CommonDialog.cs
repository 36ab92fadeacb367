/*
 * Shows one shared modal dialog whose body text, button set and result delegate come from a
 * DialogRequest. Static helpers build a request and pass it to Open, which gets the CommonDialog
 * window from WindowManager and calls OpenDialog on it. InitButtons then picks one of three button
 * groups by mode and shows only the buttons whose type bits are in the request. A click goes to
 * Btn_Click, which clears IsWaitingAnswer and either reports the button type to the stored
 * delegate or closes the dialog when no delegate was given. Close does nothing while
 * IsWaitingAnswer is set, so the dialog stays up until a button is pressed or ForceClose runs.
 */
using UnityEngine;

//-----------------------------------------------
// 汎用ダイアログ
//-----------------------------------------------
public class CommonDialog : WindowBase
{
	#region [Flags] ButtonType定義
    //-----------------------------------------------
    // ダイアログに設置されているボタンの種類
    //-----------------------------------------------
    [System.Flags]
    public enum ButtonType
    {
        /// <summary>
        /// Each value is a separate bit, so several buttons can be combined with |; for example OK
        /// | CANCEL is 1 + 8 = 9.
        /// </summary>
        OK = 1 << 0,
        YES = 1 << 1,
        NO = 1 << 2,
        CANCEL = 1 << 3,
        CP_CANCEL = 1 << 4,
        CP_OFFER = 1 << 5,
        CP_BUY = 1 << 6,
    }
	#endregion
	#region ダイアログ表示用の結果列挙
    //-----------------------------------------------
    // ダイアログ結果
    //-----------------------------------------------
    public enum Result
    {
        //-----------------------------------------------
        // 通常終了
        // (ここで返るボタンはダイアログで指定するButton一覧に指定されているものしか来ません)
        // 
        // コールバック引数の　CommonDialog.ButtonType selectButton
        // ポーズなどから戻るボタンとして使います
        // 他、YES/NO
        //-----------------------------------------------
        Success = 0,

        //-----------------------------------------------
        // 上書きコール
        //-----------------------------------------------
        Error_OvreWrite = -1,
    }
    #endregion
    #region ダイアログ結果を返すデレゲート
    //-----------------------------------------------
    // ダイアログ結果を返すデレゲート
    //-----------------------------------------------
    public delegate void CB_Dialog(Result result, ButtonType select_btn, CommonDialog dialog);
	#endregion

	#region パブリック変数・列挙型

    //-----------------------------------------------
    // ダイアログモード
    //-----------------------------------------------
    public enum DialogMode
    {
        /// <summary>
        /// Normal is 0, so a DialogRequest that never sets dialogMode uses the normal button group.
        /// </summary>
        Normal = 0, // 通常ダイアログ
        BuyCP,  // CP購入確認ダイアログ
        CustomOKCancel, // カスタムOKキャンセル
    }

    //-----------------------------------------------
    // 吹き出し等で人間が操作できないダイアログを作る時に使用するデレゲート
    //-----------------------------------------------
    public delegate void ResultAction();

	#endregion

    #region インスペクタ変数
    /// <summary>
    /// Parents of the three button groups. Only the group matching the request's mode is active,
    /// and Awake collects each group's CommonDialogBtn children from these objects.
    /// </summary>
    [SerializeField] GameObject m_btnParent;
    [SerializeField] GameObject m_cpbtnParent;
    [SerializeField] GameObject m_customParent;
    /// <summary>
    /// Lay out the visible buttons of each group; InitButtons repositions and centres the chosen
    /// group after its buttons are shown or hidden.
    /// </summary>
    [SerializeField] UILineUp buttonLineup;
    [SerializeField] UILineUp cpBtnLineup;
    [SerializeField] UILineUp customBtnLineup;
    [SerializeField] UnityEngine.GameObject m_board;
    [SerializeField] UnityEngine.GameObject m_boardParent;
    [SerializeField] UILabel m_mainTextLabel;
    /// <summary>
    /// Label texts of the custom OK and Cancel buttons, written only in CustomOKCancel mode.
    /// </summary>
    [SerializeField] UILabel m_customOK;
    [SerializeField] UILabel m_customCancel;

    /// <summary>
    /// Layout values used by OpenDialog. The label is m_boardLabelWidth narrower than the board's x
    /// scale. Each unit of label height adds m_labelLineHeight to the board, and m_boardMinHeight
    /// is the height before any text is added.
    /// </summary>
    [SerializeField] int m_boardLabelWidth = 50;
    [SerializeField] int m_labelLineHeight = 60;
    [SerializeField] int m_boardMinHeight = 180;
    #endregion    


    #region プライベート変数
    /// <summary>
    ///  ボタンのリスト
    /// </summary>
    private CommonDialogBtn[] buttonList;
    /// <summary>
    /// Buttons cached per group in Awake, matching the three parent objects above.
    /// </summary>
    private CommonDialogBtn[] cpButtonList;
    private CommonDialogBtn[] customButtonList;
    /// <summary>
    /// True from OpenDialog until a button is clicked, ForceClose runs or the object is destroyed.
    /// While it is true, Close is ignored, and a new OpenDialog first reports Error_OvreWrite to
    /// the old delegate.
    /// </summary>
    private bool IsWaitingAnswer = false;
    /// <summary>
    /// コールバック
    /// </summary>
    private CB_Dialog m_callback = null;
    /// <summary>
    /// Registered with UIWebView in Awake; hidden on every OpenDialog and made visible again only
    /// when Close actually closes the dialog.
    /// </summary>
    UIWebView.ViewControl webViewControl = new UIWebView.ViewControl();
	#endregion
    #region Request構造体 DialogRequest
    /// <summary>
    /// ダイアログ用情報
    /// </summary>
    public class DialogRequest
    {
        public string text;   // 表示テキスト
        public ButtonType buttonFlags; // 表示ボタン識別フラグ
        public CB_Dialog callback; // ダイアログの結果を返すデレゲート
        public DialogMode dialogMode; //  ダイアログモード
        /// <summary>
        /// Used only in CustomOKCancel mode. Open_CustomOKCancel replaces null or empty texts with
        /// string table entries before the request is opened.
        /// </summary>
        public string customOkText = string.Empty;
        public string customCancelText = string.Empty;
    }
    #endregion

    /// <summary>
    /// OKボタンのみが出るダイアログを開く
    /// </summary>
    /// <param name="text_content">本文テキスト</param>
    /// <param name="cb_dialog">ボタンや復帰時に呼出されるコールバック (null ならボタンで閉じる)</param>
    public static void Open_Ok(string text_content, CB_Dialog cb_dialog = null)
    {
        // With a null callback, Btn_Click closes the dialog itself when OK is pressed.
        CommonDialog.Open(new CommonDialog.DialogRequest
        {
            text = text_content,
            buttonFlags = CommonDialog.ButtonType.OK,
            callback = cb_dialog
        });
    }

    /// <summary>
    /// OKボタンとCancelボタンが出るダイアログを開く
    /// </summary>
    /// <param name="text_content">本文テキスト</param>
    /// <param name="cb_dialog">ボタンや復帰時に呼出されるコールバック</param>
    public static void Open_OkCancel(string text_content, CB_Dialog cb_dialog)
    {
        // The callback must close the dialog itself, since Btn_Click closes it only when no
        // callback is stored.
        CommonDialog.Open(new CommonDialog.DialogRequest
        {
            text = text_content,
            buttonFlags = CommonDialog.ButtonType.OK | CommonDialog.ButtonType.CANCEL,
            callback = cb_dialog
        });
    }

    
    /// <summary>
    /// YESボタンとNOボタンが出るダイアログを開く
    /// </summary>
    /// <param name="text">本文テキスト</param>
    /// <param name="cb">ボタンや復帰時に呼出されるコールバック</param>
    public static void Open_YesNoCancel(string text, CB_Dialog cb)
    {
        // Shows three buttons, YES, NO and CANCEL; the flags are 2 | 4 | 8 = 14.
        CommonDialog.Open(new CommonDialog.DialogRequest
        {
            text = text,
            buttonFlags = CommonDialog.ButtonType.YES | CommonDialog.ButtonType.NO | CommonDialog.ButtonType.CANCEL,
            callback = cb
        });
    }


    /// <summary>
    /// ダイアログを表示する
    /// </summary>
    /// <param name="req">ダイアログ表示リクエスト</param>
    public static void Open(DialogRequest req)
    {        
        // The request is applied inside the WindowManager callback, so OpenDialog runs on the
        // window instance that callback receives.
        WindowManager.PerformedToCreateAndWindow<CommonDialog>((window) => {
            window.OpenDialog(req);
        });
    }

    /// <summary>
    /// ダイアログウインドウを開いているかどうかを取得します
    /// </summary>
    /// <returns></returns>
    public static bool IsCommonDialogOpened()
    {
        return WindowManager.IsActiveWindow(Window.WindowIndex.CommonDialog);
    }

    /// <summary>
    /// システムウインドウのokcancelメソッド
    /// </summary>
    /// <param name="text">表示文字列</param>
    /// <param name="ok_action">OK選択</param>
    /// <param name="cancel_action">キャンセル選択</param>
    public static void Open_OkCancel(string text, ResultAction ok_action, ResultAction cancel_action)
    {
        // Adapts two argument-free actions to a CB_Dialog. OK runs ok_action, CANCEL runs
        // cancel_action, any other button runs neither, and the dialog is closed in every case.
        // That Close succeeds because Btn_Click clears IsWaitingAnswer before calling back.
        Open_OkCancel(text,
            (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
            {
                switch (select_btn)
                {
                    case CommonDialog.ButtonType.OK:
                        if(ok_action != null)
                        {
                            ok_action();
                        }
                        break;

                    case CommonDialog.ButtonType.CANCEL:
                        if(cancel_action != null)
                        {
                            cancel_action();
                        }
                        break;
                }

                // When this runs from the Error_OvreWrite path in OpenDialog, the button is
                // CANCEL, so cancel_action runs. Close is then ignored because IsWaitingAnswer is
                // still true, so the dialog stays open for the new request.
                dialog.Close();
            }
        );
    }
    
    
    public static void Open_CP(CB_Dialog cb)
    {
        CommonDialog.DialogRequest request = new CommonDialog.DialogRequest();
        request.text = StringTableHelper.GetStringData(100u, 102u);
        request.buttonFlags = CommonDialog.ButtonType.CP_CANCEL | CommonDialog.ButtonType.CP_BUY;
        // CP_OFFER joins CP_CANCEL and CP_BUY only when the offer check passes.
        if(GameMainObject.GetInstance().NoahHandle.IsValidOffer() == true)
        {
            request.buttonFlags |= CommonDialog.ButtonType.CP_OFFER;
        }
        request.callback = cb;
        // BuyCP mode makes InitButtons match these flags against the buttons under m_cpbtnParent.
        request.dialogMode = CommonDialog.DialogMode.BuyCP;

        CommonDialog.Open(request);
    }

    public static void Open_CustomOKCancel(string text, ResultAction ok_action, ResultAction cancel_action, string OkButtonText, string CancelButtonText)
    {
        CommonDialog.DialogRequest request = new CommonDialog.DialogRequest();
        request.text = text;
        request.buttonFlags = CommonDialog.ButtonType.OK | CommonDialog.ButtonType.CANCEL;
        // Null or empty texts fall back to fixed string table entries for OK and Cancel.
        if(!string.IsNullOrEmpty(OkButtonText))
        {
            request.customOkText = OkButtonText;
        }
        else
        {
		request.customOkText = StringTableHelper.GetStringData(100u, 15u);
        }

        if(!string.IsNullOrEmpty(CancelButtonText))
        {
            request.customCancelText = CancelButtonText;
        }
        else
        {
		request.customCancelText = StringTableHelper.GetStringData(100u, 16u);
        }

        // Same OK/CANCEL mapping as Open_OkCancel with actions; the dialog is closed after
        // whichever action runs.
        request.callback = 
            (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
            {
                switch (select_btn)
                {
                    case CommonDialog.ButtonType.OK:
                        if(ok_action != null)
                        {
                            ok_action();
                        }
                        break;

                    case CommonDialog.ButtonType.CANCEL:
                        if(cancel_action != null)
                        {
                            cancel_action();
                        }
                        break;
                }                

                dialog.Close();
            };
        request.dialogMode = CommonDialog.DialogMode.CustomOKCancel;

        CommonDialog.Open(request);

    }

    public static void ForceClose()
    {
        // Clears IsWaitingAnswer first, because Close ignores the call while it is set. The stored
        // delegate is not invoked, so callers get no result for a dialog closed this way.
        WindowManager.PerformedToWindow<CommonDialog>((window) => 
        {
            window.IsWaitingAnswer = false;
            window.Close();
        });
    }    
	
	#region 初期化処理
    /// <summary>
    /// ダイアログをおあげます
    /// </summary>
    /// <param name="req"></param>
    public void OpenDialog(DialogRequest req)
    {
        // Web views are hidden for as long as the dialog is open.
        webViewControl.SetVisibleAllView(false);
       // 念のため現在のダイアログに対して応答を返す
        if( IsOpen() && IsWaitingAnswer && m_callback != null)
        {
            // The previous delegate receives Error_OvreWrite with CANCEL before m_callback is
            // replaced at the end of this method.
            m_callback(CommonDialog.Result.Error_OvreWrite, CommonDialog.ButtonType.CANCEL, this);
        }


        // Set here so that any Close before a button press is ignored.
        IsWaitingAnswer = true;
        Open();
        if(m_boardParent != null)
        {
            // Resets the board's x and y to the centre while keeping its z.
            m_boardParent.transform.localPosition = new Vector3(0f, 0f, m_boardParent.transform.localPosition.z);
        }

        // Buttons are set up before the text layout; InitButtons picks the group from
        // req.dialogMode.
        InitButtons(req);
        // Example: a board x scale of 600 gives a label line width of 600 - 50 = 550.
        m_mainTextLabel.lineWidth = (int)m_board.transform.localScale.x - m_boardLabelWidth;
        m_mainTextLabel.text = req.text;

        Vector2 labelSize = m_mainTextLabel.relativeSize;
        // Height grows with the label's relative height. With the default inspector values, a
        // relativeSize.y of 3 gives 180 + 3 × 60 = 360.
        float boardSize = m_boardMinHeight + labelSize.y * m_labelLineHeight;

        m_board.transform.localScale = new Vector3(m_board.transform.localScale.x, boardSize, m_board.transform.localScale.z);

        // 応答を返すデレゲートを登録
        m_callback = req.callback;
    }

    /// <summary>
    /// ボタンを初期化します
    /// </summary>
    /// <param name="req"></param>
    private void InitButtons(DialogRequest req)
    {
        // Exactly one group object is active: the one matching the mode.
        m_btnParent.SetActive(req.dialogMode == DialogMode.Normal);
        m_cpbtnParent.SetActive(req.dialogMode == DialogMode.BuyCP);
        m_customParent.SetActive(req.dialogMode == DialogMode.CustomOKCancel);
        CommonDialogBtn[] buttonListRef = null;
        UILineUp bottonLineRef = null;
        if( req.dialogMode == DialogMode.Normal)
        {
            buttonListRef = this.buttonList;
            bottonLineRef = buttonLineup;
        }
        else if( req.dialogMode == DialogMode.BuyCP )
        {
            buttonListRef = this.cpButtonList;
            bottonLineRef = cpBtnLineup;
        }
        else if(req.dialogMode == DialogMode.CustomOKCancel)
        {
            buttonListRef = this.customButtonList;
            bottonLineRef = customBtnLineup;
            m_customOK.text = req.customOkText;
            m_customCancel.text = req.customCancelText;
        }

        // A button is shown and unlocked only when all bits of its m_type are in buttonFlags. With
        // flags OK | CANCEL = 9, the OK button (1) gives 9 & 1 = 1 and is shown, while the YES
        // button (2) gives 0 and is hidden and locked.
        foreach( var button in buttonListRef )
        {
            button.Setup( (req.buttonFlags & button.m_type) == button.m_type );
        }

        // Layout runs after the buttons are shown or hidden, so only the visible ones are lined up
        // and centred.
        bottonLineRef.Reposition();
        bottonLineRef.Centering(Vector3.zero);
    }
	#endregion

    public override void Close()
    {
        // A dialog still waiting for an answer ignores Close; the web views come back only when it
        // really closes.
        if (IsWaitingAnswer == false)
        {
            base.Close();
            webViewControl.SetVisibleAllView(true);
        }
    }
    
    /// <summary>
    /// ボタンの一覧取得
    /// </summary>
    void Awake()
    {
        // Each group's buttons are found once here; afterwards InitButtons and Setup only toggle
        // them.
        buttonList   = m_btnParent.GetComponentsInChildren<CommonDialogBtn>();
        cpButtonList = m_cpbtnParent.GetComponentsInChildren<CommonDialogBtn>();
        customButtonList = m_customParent.GetComponentsInChildren<CommonDialogBtn>();
        UIWebView.AddControl(webViewControl);
    }
    
    /// <summary>
    /// 終了時の処理
    /// </summary>
    void OnDestroy()
    {
        IsWaitingAnswer = false;
        // Pairs with AddControl in Awake so that UIWebView drops this dialog's control.
        UIWebView.RemoveControl(webViewControl);
    }




    /// <summary>
    /// ボタンのイベントリスナ
    /// (Hierarchyで各ボタンに対して登録されている)
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_Click(GameObject gameobject)
    {        
        CommonDialogBtn bttn = gameobject.GetComponent<CommonDialogBtn>();
        // Cleared before anything else so that the callback's Close, or the Close below, is not
        // ignored.
        IsWaitingAnswer = false;

        if(bttn == null)
        {
            return;
        }
        // The pressed button stays locked until the next InitButtons runs Setup on it, which
        // blocks repeated clicks on the same dialog.
        bttn.SetButtonLock(true);

        if (m_callback == null)
        {
            // With no delegate, the dialog closes itself, as Open_Ok allows.
            if (IsOpen())
            {
                Close();
            }
        }
        else
        {
            // 呼び出し側から指定されているコールバックを
            // ボタン結果を通知
            m_callback(Result.Success, bttn.m_type, this);
        }
    }

}
