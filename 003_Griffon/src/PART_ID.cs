/*
 * パーツモデルデータ 
 */
public enum PART_ID{
	HELMET = 1,		//兜
	UPPER = 2,		//上半身
	LOWER = 3,		//下半身
	FACE = 10,		//顔
	HAIR = 11,		//髪
}
