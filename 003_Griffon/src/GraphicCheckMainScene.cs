/*
 * Graphics check scene. Start creates and initializes the character object cache, CharaManager and
 * StageManager, and creates InputControl only if none exists. It then loads the quest given by
 * m_questID and waits for stage m_stageNumber to reload before locking the screen to landscape.
 * Each frame, Update drives the input control this scene created, and LateUpdate finds the camera
 * root and places the player once. OnRelease finalizes the managers, and the back button loads the
 * graphics check title scene.
 */
using UnityEngine;
using System.Collections;
using Game.Stage;
using Griffon.Models;

using Solleren.Griffon.Network;

public class GraphicCheckMainScene : MonoBehaviour {

    private GameObject castCamera=null;
    private GameObject castMainChara=null;

    private GameObject mEffect;
    private InputControl m_inputControl;

    //------------------------------------------
    // 外部パラメータ
    //------------------------------------------
    public JOB m_job;
    public GENDER m_gender;
    public WEAPON_MOTION_TYPE m_motionWeaponCategory = WEAPON_MOTION_TYPE.MAX;

    /// <summary>
    /// Quest loaded by Start; m_stageNumber picks the stage reloaded within it.
    /// </summary>
    public int m_questID = 1;
    public int m_stageNumber = 1;
    //------------------------------------------

    private enum MOVE_FLAG
    {
        /// <summary>
        /// Values are distinct single bits, so directions combine with bitwise OR: LEFT | UP gives
        /// 0x05, and RESET clears them all.
        /// </summary>
        RESET = 0x00,
        LEFT = 0x01,
        RIGHT = 0x02,
        UP = 0x04,
        DOWN = 0x08,
    }
    
    //-----------------------------------------------------
    // 開始時の処理.
    //-----------------------------------------------------
    IEnumerator Start ()
    {
        Logger.Debug ( "Main:Start ===" );

        //---------------------------------------------
        // キャラクター絵実体管理
        //---------------------------------------------
        CharacterObjectCache.SetInstance ( new CharacterObjectCache() );
        Game.Manager.ManagerBase<CharacterObjectCache>.GetInstance().InitializeInstance ();

		//---------------------------------------------
        // キャラクターマネージャ生成.
		//---------------------------------------------
		Game.Manager.ManagerBase<CharaManager>.SetInstance(new CharaManager());
        Game.Manager.ManagerBase<CharaManager>.GetInstance().InitializeManager();
        Logger.Debug( ""+Game.Manager.ManagerBase<CharaManager>.GetInstance().GetType() );

        //-----------------------------------------------------
        // ステージ管理生成.
        //-----------------------------------------------------
		Game.Manager.ManagerBase<StageManager>.SetInstance(new StageManager());
        Game.Manager.ManagerBase<StageManager>.GetInstance().InitializeManager();
        Logger.Debug( ""+Game.Manager.ManagerBase<StageManager>.GetInstance().GetType() );

        
        // m_inputControl is set only when this scene makes the instance, so an InputControl that
        // already existed is neither updated by Update nor deleted by OnRelease.
        if ( InputControl.GetInstance() == null )
        {
            InputControl.makeInstance();
            m_inputControl = InputControl.GetInstance();
        }

		Game.Manager.ManagerBase<StageManager>.GetInstance().LoadQuestData(m_questID);
        // Waiting on the reload coroutine keeps the orientation change below from running until
        // the stage reload has finished; the result callback does nothing.
        yield return StartCoroutine(Game.Manager.ManagerBase<StageManager>.GetInstance().ReloadQuestData(m_stageNumber, (obj) => { }));

        //-----------------------------------------------------
        // シーンをランドスケープ固定
        //-----------------------------------------------------
        Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

    public void Update()
    {
        if(m_inputControl!=null)
        {
            m_inputControl.InputUpdate();
        }
    }

    public void LateUpdate()
    {
        // Running from LateUpdate places the player after every Update of the frame has run.
        SceneUpdate();
    }

    public void OnRelease()
    {
		// The managers are finalized before the character object cache, which Start set up before
		// them.
		Game.Manager.ManagerBase<CharaManager>.GetInstance().FinalizeManager();
		Game.Manager.ManagerBase<StageManager>.GetInstance().FinalizeManager();
        CharacterObjectCache.GetInstance().FinalizeInstance();
        
        if ( m_inputControl != null )
        {
            InputControl.deleteInstance();
        }
    }

    //-----------------------------------------------------
    // 描画後の処理.
    //-----------------------------------------------------
    public void SceneUpdate ()
    {

        if(castCamera == null)
        {
            // The camera root lookup is repeated every frame until one is found.
            castCamera = CameraUtil.FindMainCameraRootObject();
        }

        // The player is placed only once, when it is first found: at the camera's x, ground height
        // 0 and z 2. If no object tagged Player exists yet, or no camera root is found, this
        // is retried on a later frame.
        if (castMainChara == null && castCamera != null)
        {
            castMainChara = GameObject.FindWithTag("Player");
            if (castMainChara == null)
            {
                return;
            }
            Vector3 camPos = castCamera.transform.position;
            Vector3 startPos = new Vector3(camPos.x,0,2);
            castMainChara.transform.position = startPos;

        }
    }


    private void TitleBackButton( GameObject gameobject )
    {
        Logger.Debug("Back Push!!");
        Application.LoadLevel( "GraphicsCheckTitleScene" );
    }

}
