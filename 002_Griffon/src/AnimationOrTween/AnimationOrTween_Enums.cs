/*
 * Enums for tween triggers, play direction, and enable/disable conditions; Direction and
 * DisableCondition share -1/0/1, so reverse, toggle or none, and forward line up.
 */
namespace AnimationOrTween
{
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
	
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}
	
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
