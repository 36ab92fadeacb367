/*
 * States an object can be in, covering movement, attacks, damage, death and similar conditions,
 * with NONE as 0.
 */
namespace Griffon.ObjectState
{
	public enum OBJECT_STATE
	{
		NONE = 0,
		IDLE = 1,
		/// <summary>
		/// From TIRED on, values are implicit, so TIRED is 2 and DRAMA_EMOTION 30, and inserting a
		/// member shifts every later value.
		/// </summary>
		TIRED,
		MOVE,
		MOVE_REMOTE,
		DASH,
		DAMAGE,
		DOWN,
		FAINT,		// 気絶
		STATIONARY,	// 起き上がり中
		KNOCKBACK,
		BLOWOFF,
		DEAD,
		DEAD_BLOWOFF,
		ITEM,
		CHG_ATK,
		NML_ATK,
		SP_ATK,
		SP_ATK_REMOTE,
		RESURRECTION,
		CLUTCHED,
		RAPID,
		RAPID_REMOTE,
		ADVENT,
		RUNDOWN,
		SWALLOWED,		// 呑み込まれ中
		REACTION,		// 吐き出し物体
		FEAR,
		STONE,		// 石化中
		IMMOBILIZED,	// 拘束中
		DRAMA_EMOTION
	}
}
