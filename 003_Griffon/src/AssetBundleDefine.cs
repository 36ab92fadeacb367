/// <summary>
/// Kinds of all-in-one models a stage attaches at its event locations (stage events and poles),
/// given as the model type of their asset bundle; they follow MODEL_TYPE.PLACEMENT_OBJECT.
/// </summary>
public static class AssetBundleDefine
{
	public enum ATTACHMENT_TYPE
	{
		STAGE_EVENT = 301,
		POLE = 302,
	}
}
