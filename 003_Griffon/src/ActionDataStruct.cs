/// <summary>
/// Defines identifiers for action data. ACTIONDATA_TYPE lists the kinds of action entries,
/// ACTION_DATA_TAG holds the one-character tags that mark each kind of data in a string, and
/// ACTION_EVENTDATA_TYPE lists the event kinds.
/// </summary>
public enum ACTIONDATA_TYPE
{
	EFFECT ,
	HIT,
	SE,
	EVENT,
	SUPERARMOR,
	TRIGGER,
	CAMERA_ZOOM,
	CHARACTER_THROUGH,
} ;

public struct ACTION_DATA_TAG
{
	// という文字列を使いますよという識別子
	public const char MAIN_DATA = 'b';
	public const char DRAWEFFECT_DATA = 'e';
	public const char HIT_DATA = 'h';
	public const char FRONTMOVE_DATA = 'f';
	public const char SE_DATA = 's';
	public const char EVENT_DATA = 'v';
	public const char ARMOR_DATA = 'a' ;
	public const char TRIGGER_DATA = 't';
	public const char CAMERAZOOM_DATA='z';
	public const char CHARACTER_THROUGH_DATA ='c';
	public const char EXPORT_DATA = 'x' ;
	public const char CONTINUOUS_ID = 'i';
	public const char CONTINUOUS_PARAM = 'p';
}


public enum ACTION_EVENTDATA_TYPE
{
	/// <summary>
	/// NONE_EVENT is 0, which is also the enum's default value.
	/// </summary>
	NONE_EVENT,
	HIT_CAMERA_VIBRATION,		// バイブレーション
	CAMERA_VIBRATION,			// バイブレーション
}
