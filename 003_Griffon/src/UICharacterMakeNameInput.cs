/*
 * Name input panel used by UICharacterMakeAvatarSetting. Open fills the text field from the shared
 * making data and fires the name-input event. OnSubmit shows an error dialog for empty text and a
 * notice for a name flagged by NgwordTableHelper. Otherwise it writes the name into the making
 * data and calls OnComplete. The panel's own OK and Back buttons broadcast configured method names
 * to the avatar setting.
 */
using System;
using System.Collections;

using UnityEngine;

/// <summary>
/// キャラクター名前入力ウインドウ
/// </summary>
public class UICharacterMakeNameInput : WindowBase
{
	public UICharacterMakeAvatarSetting m_target;

    //interface名があるので後ろにFunc
    public string m_nextFunctionName;
    public string m_backFunctionName;

    public UIInput m_nameInput;

    private PreviewModelData m_playerData;

    //----------

    void Start() {
    }
    
    void Update () {
    }

    void OnDestroy()
    {
    }
    
    //ウインドウの開閉系-------------------------
    public override void Open(){
        // m_target must be set, and the data reference is taken before base.Open so that the field
        // shows the name already stored.
        m_playerData = m_target.MakingData;
        base.Open();

        m_nameInput.text = m_playerData.name;

		
		var eventTrigger = new EventTrigger();
		eventTrigger.Event_CharacterMake_NameInput();
    }

    public override void Close(){
        base.Close();
    }
    
    private void PlayAnim(string name, AnimationOrTween.Direction dir)
    {
        if (m_animTarget != null)
        {
            ActiveAnimation.Play(m_animTarget, name, dir,
                                 AnimationOrTween.EnableCondition.DoNothing,
                                 AnimationOrTween.DisableCondition.DoNotDisable);
        }
    }
	
	private void CallTargetFunction( string funcName )
	{
		// Sends the message to m_target and its children, passing this object as the argument.
		m_target.BroadcastMessage( funcName, gameObject );
	}
    
    public void OnSubmit( Action OnComplete )
    {
        if ( string.IsNullOrEmpty( m_nameInput.text ) ) {
            StartCoroutine( nameError() );
        } else {
            if (NgwordTableHelper.CheckWebErrorWord(m_nameInput.text))
            {
                // A flagged name gets an OK dialog with no callback, and OnComplete is not called.
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(100,104), null);
            }
            else
            {
                // Writes the name both to the data captured at Open and to the target's current
                // data.
                PreviewModelData data = m_target.MakingData;

                m_playerData.name = m_nameInput.text;
                data.name = m_nameInput.text;
                OnComplete();
            }
        }
    }

    private IEnumerator nameError()
    {
        // The coroutine finishes once the dialog's callback closes the dialog and clears this
        // flag.
        bool isDialogWait = true;
        CommonDialog.Open_Ok(
            StringTableHelper.GetStringData(  1,  9),
            (result, select_btn, dialog) => {
                dialog.Close();
                isDialogWait = false;
            } );
        while (isDialogWait) {
            yield return null;
        }
    }

    //UI型変更用関数-------------------------
    void Btn_OK(GameObject gameobject)
    {
        CallTargetFunction(m_nextFunctionName);
    }
    
    void Btn_Back(GameObject gameobject)
    {
        CallTargetFunction(m_backFunctionName);
    }

}
