/*
 * Hosts the avatar step of character creation in two modes: model editing first, then name input
 * when CharacterMakeControl.IsUseNameInput is set. Btn_OK and Btn_Back move between the modes and
 * switch the title label. Finishing sends the create-and-login request through the shared
 * CharacterMakeModel, and OnNext is called from its success callback. Back in edit mode calls
 * OnBack. Open and Close fire the character-make enter and exit events, and every OK press tries
 * to save a face snapshot for the current slot.
 */
using System;
using System.Collections;

using Griffon;
using Griffon.Models;


using UnityEngine;

using GriffonData;

/// <summary>
/// アバターを作成するUI全般
/// </summary>
public class UICharacterMakeAvatarSetting : WindowBase
{
	/**
	 * @brief キャラクター作成モード
	 */
	public enum CHARAMAKEMODE
	{
		MODELEDIT,		/**@brief モデル編集 */
		NAMEINPUT,	/**@brief 名前入力 */
	};

    public UILabel m_TitleLabel;
    public StringData m_ModelEditTitle;
    public StringData m_NameInputTitle;

    /// <summary>
    /// Selects the panel that the OK and Back buttons act on; every Open resets it to MODELEDIT.
    /// </summary>
    private CHARAMAKEMODE m_nowMode = CHARAMAKEMODE.MODELEDIT;
	/**
	 * @brief キャラメイクモデル
	 */
    [SerializeField]
    private UICharacterMakeModelEdit m_modelEdit;
	
	/**
	 * @brief キャラメイクネーム入力ウインドウ
	 */
    [SerializeField]
    private UICharacterMakeNameInput m_nameInput;

    [SerializeField]
    private Camera m_snapshotCamera;


    /// <summary>
    /// Set by CharacterMakeControl. OnNext runs from the create request's success callback; OnBack
    /// runs when Back is pressed in edit mode.
    /// </summary>
    public Action OnBack;
    public Action OnNext;

    private Griffon.Models.CharacterMakeModel model;

    private static Action cli;

    //-------------------------------------------
    // パブリック
    public PreviewModelData MakingData
    {
        get
        {
            return model.MakingData;
        }
    }

    //-------------------------------------------
    // ウインドウの開閉系ここから
    //-------

    public override void Open()
    {
        if (model == null) {
            model = CharacterMakeModel.Myself;
        }

        model.ResetEquipmentItem(true);

        base.Open();
        // The name panel starts hidden, so only the model editor shows on entry.
        m_nameInput.gameObject.SetActive(false);
        m_nowMode = CHARAMAKEMODE.MODELEDIT;
        m_modelEdit.Open();

        m_TitleLabel.text = StringTableHelper.GetStringData(m_ModelEditTitle);
		
		var eventTrigger = new EventTrigger();
		eventTrigger.Event_CharacterMake_Enter();
    }

    public override void Close()  {
        base.Close();

		var eventTrigger = new EventTrigger();
		eventTrigger.Event_CharacterMake_Exit();
    }

    //-------------------------------------------
    // 機能ここから
    //-------

    private void State_ModelEdit()
    {
        FadeManager.FadeIn();
    }

    private void State_NameInput()
    {
        m_nameInput.Open();
    }

    private void State_BakcModelEdit()
    {
        m_nameInput.Close();
    }

    //-------------------------------------------
    // 終了時処理
    private void State_PlayerEditEnd()
    {
        // The failure callback is empty, so nothing in this class reacts when the create request
        // fails.
        var model = CharacterMakeModel.Myself;
        model.SendCreateCharacterAndLogin( () => {
            OnNext();
        },
        () => {
        });
    }

    //----
    // パーツ選択戻り
    private void State_Back()
    {
        OnBack();
    }

    private IEnumerator GotoCharacterSelect()
    {
        Close();
        m_modelEdit.Close();
        m_nameInput.Close();
        WindowManager.CreateAndOpen(Window.WindowIndex.CharacterSelect);

        yield break;
    }

    private void Btn_OK()
    {
        if (m_nowMode == CHARAMAKEMODE.MODELEDIT) {
            if ( CharacterMakeControl.IsUseNameInput ) {
                State_NameInput();
                m_TitleLabel.text = StringTableHelper.GetStringData(m_NameInputTitle);
                m_nowMode = CHARAMAKEMODE.NAMEINPUT;
            }
            else
            {
                // Without name input, the name is string-table entry (1, 10) followed by the slot
                // number; for slot 2 that is the entry's text with "2" appended.
                MakingData.name = StringTableHelper.GetStringData(1, 10) + MakingData.slot;
                State_PlayerEditEnd();
            }
        }
        else if (m_nowMode == CHARAMAKEMODE.NAMEINPUT)
        {
            // OnSubmit validates the typed name and calls back only when it passes, so an empty or
            // flagged name leaves the mode unchanged.
            m_nameInput.OnSubmit( () => {
                State_PlayerEditEnd();
                Analytics.GetInstance().NotifyCharacterSetupCompleted();
            });
        }
        // This runs on every OK press, including presses whose name submit is rejected.
        PhotographBtn_Click();
    }

    private void Btn_Back()
    {
        if (m_nowMode == CHARAMAKEMODE.MODELEDIT)
        {
            State_Back();
        }
        else if (m_nowMode == CHARAMAKEMODE.NAMEINPUT)
        {
            State_BakcModelEdit();
            m_TitleLabel.text = StringTableHelper.GetStringData(m_ModelEditTitle);
            m_nowMode = CHARAMAKEMODE.MODELEDIT;
        }
    }

    //------------スナップショット--

    private void PhotographBtn_Click()
    {
        // No face image is saved unless this object has a CameraSnapshot component.
        CameraSnapshot snapshot = GetComponent<CameraSnapshot>();
        if (snapshot != null)
        {
            AvatarSnapshot.SaveAvatarFaceSnapshot(snapshot, m_snapshotCamera, this.MakingData.slot);
        }
    }

}
