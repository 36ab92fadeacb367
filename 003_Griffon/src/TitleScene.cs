/*
 * Title scene controller. Start builds the effect and UI roots, waits for the version and settings
 * request and starts the title BGM. Once the title enter event reports a result, Initialize opens
 * the login, character select or character make window chosen by the static InitializeScene, then
 * signals load finish and waits for the scene change. RequestSceneMove sets InitializeScene and
 * asks SceneManager for this scene, so callers choose the starting window before it loads.
 */
using System.Collections;
using UnityEngine;
using Griffon.Models;

public class TitleScene : MonoInstance<TitleScene>
{
    public GameObject m_mainUiRootPrefab;
    public GameObject m_bgUiRootPrefab;
    [SerializeField] private GameObject EffectRootObjectPrefab;
    public enum InitializeSceneType
    {
        Title,
        CharacterSelect,
        CharacterMake
    }
    /// <summary>
    /// Static, so it keeps its value across loads; the parameterless RequestSceneMove reuses
    /// whatever was set last, Title by default.
    /// </summary>
    public static InitializeSceneType InitializeScene = InitializeSceneType.Title;

    /// <summary>
    /// Stored as given by OnSelectChara and returned by GetSelectChara; starts at 0.
    /// </summary>
    private int m_selectCharaIndex = 0;

    void Awake()
    {
        SetInstance( this );
    }

    public IEnumerator Start()
    {
        // 演出オブジェクト作成.
        Instantiate(EffectRootObjectPrefab);

        //--------------------------------
        // 非表示UIの生成.
        //--------------------------------
        if (m_bgUiRootPrefab != null)
        {
            GameObject MakeObj = (GameObject)Instantiate(m_bgUiRootPrefab);

            if (MakeObj != null)
            {
                MakeObj.name = m_bgUiRootPrefab.name;
            }
        }

        //--------------------------------
        // 表示UIの生成.
        //--------------------------------
        if (m_mainUiRootPrefab != null)
        {
            GameObject MakeObj = (GameObject)Instantiate(m_mainUiRootPrefab);

            if (MakeObj != null)
            {
                MakeObj.name = m_mainUiRootPrefab.name;
            }
        }

        // バージョンリクエスト、設定リクエスト.
        yield return StartCoroutine(Griffon.Models.AccountModel.RequestVersionAndSettingsProcess ( 
            () => 
        { /* 失敗 */ })); 

        // The BGM and the title enter event start only after the version and settings request has
        // finished; its failure callback does nothing.
        SoundManager.CrossFadeBGM(Sound.BGM.Title);
        
        DebugManager.OnSceneStartCreateDebugInfo();

        EventTriggerExtensions.Event_Scene_Enter_Title(new EventTrigger().SetOnResult(() =>
        {
			StartCoroutine(Initialize());
		}));

        // DeleteMyself runs right after the enter event is raised, without waiting for Initialize.
        SkillTreeBuildModel.DeleteMyself();
    }

    IEnumerator Initialize()
    {
        switch (InitializeScene)
        {
            case InitializeSceneType.Title:
                GoToLogin();
                break;
            case InitializeSceneType.CharacterSelect:
                GoToCharaSelect();
                break;
            case InitializeSceneType.CharacterMake:
                GoToCharacterMake();
                break;
        }

        SceneManager.RequestLoadFinish();

        // One frame passes after RequestLoadFinish before IsSceneChangeFinished is polled.
        yield return null;

        while (SceneManager.IsSceneChangeFinished() == false)
        {
            yield return null;
        }

        // Leftover network errors are shown only after the scene change is done, and only if a
        // NetworkManager exists.
        if (Game.Manager.ManagerBase<NetworkManager>.GetInstance() != null)
        {
            // 残っていたエラーを表示.
            yield return StartCoroutine(Game.Manager.ManagerBase<NetworkManager>.GetInstance().ErrorDisplay());
        }
    }

    public void Update()
    {
    }

    public void OnDestroy()
    {
        EventTriggerExtensions.Event_Scene_Exit_Title(new EventTrigger());
        RemoveInstance();
    }

    // OnDestroyでの破棄時に呼ばれる処理
    public void OnRelease()
    {
    }

    public void OnSelectChara(int index)
    {
        m_selectCharaIndex = index;
    }

    public int GetSelectChara()
    {
        return m_selectCharaIndex;
    }


    public static void GoToLogin()
    {
        // モデルのクリアもする
        AccountModel.Get ().OnRestart();

        // OnRestart runs before the window is created; inside the creation callback the other
        // title windows are closed before the login window opens.
        WindowManager.PerformedToCreateAndWindow<LoginWindow>(
            action: (window) => 
        {
            WindowManager.Close ( GetCloseList ( Window.WindowIndex.Login ) );
            window.Open();
        },
        index: Window.WindowIndex.Login);
    }

    public static void GoToCharaSelect()
    {
        WindowManager.PerformedToCreateAndWindow<CharacterSelectWindow>(
            action: (window) => 
        {
            WindowManager.Close ( GetCloseList ( Window.WindowIndex.CharacterSelect ) );
            window.Open();
        },
        index: Window.WindowIndex.CharacterSelect);
    }

    public static void GoToCharacterMake()
    {
        WindowManager.PerformedToCreateAndWindow<CharacterMakeControl>(
            action: (window) =>
        {
            WindowManager.Close ( GetCloseList ( Window.WindowIndex.SimpleCharacterMake ) );
            window.Open();
        },
        index: Window.WindowIndex.SimpleCharacterMake);
    }

    /// <summary>
    /// Builds the three title windows (Login, SimpleCharacterMake, CharacterSelect) minus the given
    /// exclusions. For example, GoToCharaSelect passes CharacterSelect and gets Login and
    /// SimpleCharacterMake back. Excluding an index not in the list removes nothing.
    /// </summary>
    private static Window.WindowIndex[] GetCloseList ( params Window.WindowIndex[] exclusion_windows)
    {
        System.Collections.Generic.List<Window.WindowIndex> close_list = new System.Collections.Generic.List<Window.WindowIndex>();
        close_list.Add(Window.WindowIndex.Login);
        close_list.Add(Window.WindowIndex.SimpleCharacterMake);
        close_list.Add(Window.WindowIndex.CharacterSelect);

        foreach ( var exclusion in exclusion_windows )
        {
            close_list.Remove(exclusion);
        }

        return close_list.ToArray();
    }

    public static void RequestSceneMove(InitializeSceneType type)
    {
        // The type is stored before the scene request, since Initialize reads it when the new
        // TitleScene starts.
        InitializeScene = type;
        RequestSceneMove();
    }
    public static void RequestSceneMove()
    {
        SceneManager.RequestScene("TitleScene");
    }
}
