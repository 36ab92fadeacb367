/*
 * Runs scene transitions as a per-frame state machine driven from Update. A request fades the
 * screen out, opens a loading overlay, applies any orientation change and fades back in. A
 * coroutine then passes through IntervalScene, flushes config, sound and resources, and loads the
 * target scene. The machine then waits in Step_WaitLoading until RequestSceneLoadFinish is called,
 * fades out, closes the overlay and fades in before returning to Step_None. The step lives in
 * m_requestStep, while the coroutine and OnLevelWasLoaded share the isSceneChanged and
 * isDuringSceneChange flags, and static helpers reach the registered instance and do nothing when
 * none exists.
 */
using UnityEngine;
using System.Collections;

public class SceneManager : MonoInstance<SceneManager>
{
	//===========================================================================
	// Enum
	//===========================================================================
	public enum DisplayChange
	{
		NotChange,
		Vertical,
		Horizontal,
		AutoRotation,
	};

	/// <summary>
	/// Steps run in declaration order, and each Wait step polls FadeManager.isFade until the fade
	/// started by the step before it ends.
	/// </summary>
	private enum RequestStep
	{
		Step_None,
		
		Step_FirstFadeOut,
		Step_FirstWaitFadeOut,
		Step_MakeLoading,
		Step_FirstFadeIn,
		Step_FirstWaitFadeIn,

		Step_ChangingSceneProcess,
		Step_WaitSceneChang,
		Step_WaitLoading,
		
		Step_SecondFadeOut,
		Step_SecondWaitFadeOut,
		Step_EndLoading,
		Step_SecondFadeIn,
		Step_SecondWaitFadeIn,
	};

	private RequestStep LoadingStep
	{
		get
		{
			return m_requestStep;
		}
		set
		{
			if( isDuringSceneChange && m_requestStep != RequestStep.Step_ChangingSceneProcess )
			{
				StopCoroutine( ChangeSceneProcessName );
				isDuringSceneChange = false;
			}
            m_requestStep = value;
		}
	}

	//===========================================================================
	// Variable
	//===========================================================================
	public event System.Action<string> OnBeginLoad = (x) => { };

	public bool IsInitialized { get; private set; }
	private string m_nextSceneReq = string.Empty;
    public GameObject m_loadingPrefab;
    private Loading m_loading = null;

    private DisplayChange m_dispChangeReq;

    private bool m_isLoadFinish = false;

	private bool isDuringSceneChange = false;
	private bool isSceneChanged = false;
	private string ChangeSceneProcessName = "ChangingSceneProcess";

	private RequestStep m_requestStep = RequestStep.Step_None;

	/// <summary>
	/// Registers this object so MonoInstance&lt;SceneManager&gt;.GetInstance, used by the static
	/// helpers below, can find it.
	/// </summary>
	private void Awake()
	{
		SetInstance(this);
	}

	//===========================================================================
	// MonoBehaviour
	//===========================================================================
	// Initialize
	void Start()
	{
		m_requestStep = RequestStep.Step_None;
		m_dispChangeReq = DisplayChange.NotChange;
        IsInitialized = true;
	}

	//	Update is called once per frame
	void Update()
	{
		Update_FadeStep();
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
        // After this the static helpers find no instance, so requests are dropped and
        // IsSceneChangeFinished reports true.
        RemoveInstance();
	}

	//===========================================================================
	// Method
	//===========================================================================
	// 遷移ステップを見る
	private void Update_FadeStep( )
	{
		switch (m_requestStep )
		{
			// 完了、何もなし
			case RequestStep.Step_None:
				break;

			// より暗く
			case RequestStep.Step_FirstFadeOut:
				// A true return means a fade began and must be waited on, while false goes
				// straight on and skips the wait step; the same pattern repeats for every fade
				// step below.
				if( FadeManager.FadeOut( ) ) 
				{
					m_requestStep = RequestStep.Step_FirstWaitFadeOut;
				}
				else
				{
					m_requestStep = RequestStep.Step_MakeLoading;
				}
				break;

			// より暗く待ち
			case RequestStep.Step_FirstWaitFadeOut:
				if( !FadeManager.isFade() )
				{
					m_requestStep = RequestStep.Step_MakeLoading;
				}
				break;

			// ローディング生成
			case RequestStep.Step_MakeLoading:
				// Runs once the screen has faded out, so the overlay appears and the orientation
				// change takes effect before the first fade-in starts.
				PlayLoading();
                ChangeDisplay(m_dispChangeReq);
                m_requestStep = RequestStep.Step_FirstFadeIn;
				break;
			// どーん
			case RequestStep.Step_FirstFadeIn:
				if( FadeManager.FadeIn( ) ) 
				{
					// フェードはじまる
					m_requestStep = RequestStep.Step_FirstWaitFadeIn;
				}
				else
				{
					// フェード終了
					m_requestStep = RequestStep.Step_ChangingSceneProcess;
				}
				break;

			// どーん終了待ち
			case RequestStep.Step_FirstWaitFadeIn:
				if( !FadeManager.isFade() )
				{
					// 真っ白になったので、シーン切り替え
					m_requestStep = RequestStep.Step_ChangingSceneProcess;
				}
				break;
                
			case RequestStep.Step_ChangingSceneProcess:
				// Starting a coroutine runs it up to its first yield at once, and
				// ChangingSceneProcess sets Step_WaitSceneChang there, so this case fires for one
				// frame only; the stop first clears any earlier run.
				StopCoroutine( ChangeSceneProcessName );
				StartCoroutine( ChangeSceneProcessName );
				break;

			case RequestStep.Step_WaitSceneChang:
				break;

			// シーン遷移終了
			case RequestStep.Step_WaitLoading:
				// Waits here until RequestSceneLoadFinish sets m_isLoadFinish, so the loading
				// overlay stays up until a caller signals that the loaded scene is ready.
				if( 
					m_isLoadFinish ||
					isDuringSceneChange )
				{
					// ロード終了通知があったら、フェードを戻す
					m_requestStep = RequestStep.Step_SecondFadeOut;
				}
				break;

			// ちょっと暗く
			case RequestStep.Step_SecondFadeOut:
				if( FadeManager.FadeOut( ) ) 
				{
					// フェードはじまる
					m_requestStep = RequestStep.Step_SecondWaitFadeOut;
				}
				else
				{
					// フェード終了
					m_requestStep = RequestStep.Step_EndLoading;
				}
				break;
				// ちょっと暗く終了待ち
			case RequestStep.Step_SecondWaitFadeOut:
				if( !FadeManager.isFade() )
				{
					m_requestStep = RequestStep.Step_EndLoading;
				}
				break;

			// ローディング消去
			case RequestStep.Step_EndLoading:
				StopLoading();
                m_requestStep = RequestStep.Step_SecondFadeIn;
				break;

			// もどせ
			case RequestStep.Step_SecondFadeIn:
				if( FadeManager.FadeIn( ) ) 
				{
					// フェードはじまる
					m_requestStep = RequestStep.Step_SecondWaitFadeIn;
				}
				else
				{
					m_requestStep = RequestStep.Step_None;
				}
				break;

			// もどせ終了待ち
			case RequestStep.Step_SecondWaitFadeIn:
				if( !FadeManager.isFade() )
				{
					m_requestStep = RequestStep.Step_None;
				}
				break;
		}
	}


	//===========================================================================
	// Method
	//===========================================================================
	// シーンを変更する
	private IEnumerator ChangingSceneProcess()
	{
		// Setting the step before the first yield parks Update_FadeStep in an empty case, so this
		// coroutine alone drives progress until Step_WaitLoading.
		m_requestStep = RequestStep.Step_WaitSceneChang;
		isDuringSceneChange = true;
		isSceneChanged = false;
		// The old scene is replaced by IntervalScene first, so its objects are gone before config
		// is written and caches and resources are released; the loop waits for OnLevelWasLoaded to
		// set isSceneChanged.
		Application.LoadLevel("IntervalScene");
		while (!isSceneChanged)
		{
			yield return null;
		}

		Config config = SingletonClass<Config>.GetInstance();
		config.Write();

		SoundManager.ClearCache();

        yield return StartCoroutine(SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().OnSceneChange());

        Game.NewResources.ResourcesManager.ReleaseAllResources();

        yield return null;

        // The target scene is loaded only after the resource manager's coroutine has finished and
        // one more frame has passed.
        Application.LoadLevel( m_nextSceneReq );

        yield return null;

		isDuringSceneChange = false;
        m_requestStep = RequestStep.Step_WaitLoading;

		// Subscribers get the target scene name; the event starts with an empty handler, so it is
		// never null when raised here.
		OnBeginLoad( m_nextSceneReq );
	}


	private void OnLevelWasLoaded(int level)
	{
		isSceneChanged = true;
	}
	

	// ローディングをくっつける
	private void PlayLoading()
	{
        // ローディングを生成する
        if (m_loadingPrefab != null && m_loading == null)
        {
            // The overlay is created only once and then reused, so later transitions reopen the
            // same instance.
            m_loading = UIUtility.InstantiateGetComponent<Loading>(this.gameObject, m_loadingPrefab);
        }

        // If m_loadingPrefab is null and no overlay exists yet, m_loading is null here and no
        // overlay is opened.
        if (m_loading != null)
        {
            m_loading.Open();
        }
	}


	// ローディングを消す
	private void StopLoading()
	{
        // The overlay is closed, not destroyed, so PlayLoading can open it again on the next
        // request.
        if (m_loading != null )
        {
            m_loading.Close();
        }
	}

  
	// 外部インターフェース
	// シーン変更要求
	public void RequestSceneChange( string LoadLabel , DisplayChange disp )
	{
		// A new request always restarts from the first fade-out and clears any earlier load-finish
		// signal, so a RequestSceneLoadFinish sent before this call does not count.
		m_nextSceneReq = LoadLabel;
		m_isLoadFinish = false;
        m_dispChangeReq = disp;
		if( m_requestStep == RequestStep.Step_None )
		{
			// 操作停止
			m_requestStep = RequestStep.Step_FirstFadeOut;
		}
		else 
		{
			// Overwriting a running transition stops its coroutine; the target name has already
			// been replaced above.
			Logger.Debug("SceneOverWrite");
			m_requestStep = RequestStep.Step_FirstFadeOut;
			StopCoroutine( ChangeSceneProcessName );

		}
	}

	// ローディング演出の終了を告げる
	public void RequestSceneLoadFinish()
	{
		m_isLoadFinish = true;
	}

	// シーン遷移の有無を調べる
	public bool IsSceneBeingChanged()
	{
		// True from a request until the second fade-in ends, including the wait for
		// RequestSceneLoadFinish.
		return m_requestStep != RequestStep.Step_None;
	}
    
    /// <summary>
    /// 画面表示を変更
    /// </summary>
    /// <param name="disp"></param>
    void ChangeDisplay( DisplayChange disp )
    {
        // Only Vertical, Horizontal and AutoRotation touch Screen.orientation, and Horizontal maps
        // to LandscapeLeft.
        switch (disp)
        {
            case DisplayChange.NotChange:
                break;
            case DisplayChange.AutoRotation:
                Screen.orientation = ScreenOrientation.AutoRotation;
                break;
            case DisplayChange.Vertical:
                Screen.orientation = ScreenOrientation.Portrait;
                break;
            case DisplayChange.Horizontal:
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                break;
        }
    }

    /// <summary>
    /// インスタンスから、シーン遷移リクエストを発行
    /// </summary>
    /// <param name="LoadLabel"></param>
    public static void RequestScene(string LoadLabel)
    {
        // Without a registered instance the request is silently ignored.
        if (MonoInstance<SceneManager>.GetInstance() != null)
        {
            MonoInstance<SceneManager>.GetInstance().RequestSceneChange(LoadLabel, DisplayChange.NotChange);
        }
    }
    /// <summary>
    /// インスタンスから向き付きで、シーン遷移リクエストを発行
    /// </summary>
    /// <param name="LoadLabel"></param>
    /// <param name="disp"></param>
    public static void RequestScene(string LoadLabel, DisplayChange disp)
    {
        if (MonoInstance<SceneManager>.GetInstance() != null)
        {
            MonoInstance<SceneManager>.GetInstance().RequestSceneChange(LoadLabel, disp);
        }		
    }

    /// <summary>
    /// インスタンスから遷移完了リクエストを発行
    /// </summary>
    public static void RequestLoadFinish()
    {
        if (MonoInstance<SceneManager>.GetInstance() != null )
        {
            MonoInstance<SceneManager>.GetInstance().RequestSceneLoadFinish();
        }
    }

    /// <summary>
    /// シーン遷移が行われていないかのチェック
    /// </summary>
    /// <returns></returns>
    public static bool IsSceneChangeFinished()
    {
        // With no instance there is nothing in progress, so this reports finished.
        if (MonoInstance<SceneManager>.GetInstance() == null)
        {
            return true;
        }
        return !MonoInstance<SceneManager>.GetInstance().IsSceneBeingChanged();
    }
}
