/*
 * Fills the UILabel on this object with string table entry m_category / m_id in Start, and the
 * component removes itself after success. If the label or the string is missing, it logs an error
 * and leaves the label unchanged.
 */
using UnityEngine;
using Griffon;

[AddComponentMenu("Griffon/UI/Other/StrTableAcquisition")]
public class StrTableAcquisition : GriffonBehaviour {

	public int m_category;
	public int m_id;

	private void Start()
	{
		UILabel label = gameObject.GetComponent<UILabel>();
		if (label == null) {
			Logger.Error("StrTableAcquisition : UILabel not found : " + gameObject.name + " : " + m_category + "," + m_id);
			return;
		}
		
		string str = StringTableHelper.GetStringData((uint)m_category, (uint)m_id);
		if (str == null) {
			Logger.Error("StrTableAcquisition : String not found in StrTable : " + gameObject.name + " : " + m_category + "," + m_id) ;
			return;
		}
		
		label.text = str;
		Destroy(this);
	}
	
}
