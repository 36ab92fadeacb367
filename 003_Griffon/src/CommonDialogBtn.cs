/*
 * One dialog button: Setup shows and unlocks it when enabled and hides and locks it otherwise, and
 * m_type is the flag matched against the request.
 */
using UnityEngine;

/// <summary>
/// ダイアログで表示に利用するボタンの挙動をまとめるクラス
/// </summary>
public class CommonDialogBtn : GriffonBehaviour
{
    [SerializeField] GameButton button;
	
    public CommonDialog.ButtonType m_type;
	
    public void Setup(bool enable)
    {
        this.gameObject.SetActive(enable);
        button.SetButtonLock(!enable);
    }

    public void SetButtonLock(bool is_lock)
    {
        button.SetButtonLock(is_lock);
    }
}
