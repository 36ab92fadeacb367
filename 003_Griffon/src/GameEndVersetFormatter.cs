/// <summary>
/// Defines two tag characters and two column-index enums. In each enum DATATAG is column 0, and MAX
/// equals the column count (4 and 8).
/// </summary>
public struct CAMERA_DATA_TAG
{
	public const char MAIN_DATA = 'c';
	public const char FIELD_SIZE = 'f';
}
// cam_pos,cam_target,player_pos
public enum CAMERA_LABEL_INDEX{
	DATATAG = 0,
	CAMERA_POS,
	TARTGET_POS,
	PLAYER_POS,
	MAX,
}

public enum CAMERA_OPTION_INDEX{
	DATATAG = 0,
	FIELDSIZE_W,
	FIELDSIZE_H,
	FIELD_OF_VIEW,
	CAMERA_OFFSET_Y,
	CAMERA_OFFSET_Z,
	PLAYER_MOVE_RAITO,
	OFFSET_MOVE_RAITO,
	MAX,
}
