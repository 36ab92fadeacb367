/*
 * Action buttons as bit flags; SKILL_MASK equals 30 and covers the four skill buttons but not
 * NORMAL.
 */
namespace Game.UserInput
{
	public enum ACTION_BUTTON
	{
		NONE = 0,
		
		NORMAL	= 1<<0,
		SKILL1	= 1<<1,
		SKILL2	= 1<<2,
		SKILL3	= 1<<3,
		SKILL4	= 1<<4,
		
		SKILL_MASK = (SKILL1|SKILL2|SKILL3|SKILL4),
	}
}
