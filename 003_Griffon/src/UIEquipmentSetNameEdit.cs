/*
 * Edits an equipment set's name. Setup copies the set's current name into the input. The OK button
 * asks for confirmation before writing a changed name back with SetName and closing.
 */
using UnityEngine;
using Griffon.Models;

public class UIEquipmentSetNameEdit : WindowBase
{
    [SerializeField]
    UIInput             NameInput;

    EquipmentSetModelInfo   TargetInfo { get; set; }

    public void Setup( EquipmentSetModelInfo info )
    {
        this.TargetInfo = info;

        if( this.TargetInfo != null )
        {
            this.NameInput.text = info.Name;
            this.NameInput.label.text = info.Name;
        }
    }

	void OnOKButton()
	{
		// Compares the label text, not the input's value, with the stored name. With no target or
		// an unchanged name it closes without a dialog, and cancelling the dialog leaves the
		// window open.
		if( this.TargetInfo != null && this.NameInput.label.text != this.TargetInfo.Name )
            CommonDialog.Open_OkCancel( string.Format( StringTableHelper.GetStringData( 45u, 118u ), this.NameInput.label.text )
                , () =>
                {
                    this.TargetInfo.SetName( this.NameInput.label.text );
                    this.Close();
                }
                , null );
        else
            this.Close();
	}

}
