using UnityEngine;

/// <summary>
/// The option menu over a battle, a standby room or a chat room: it opens the option bar
/// (UIBattleOptionTop) set up for its UserType; ExitBattle leaves the battle from it or from the
/// battle menu.
/// </summary>
public class UIBattleOptionMenu : WindowBase
{
	public enum OptionUserType
	{
		Quest,
		PvP,
		StandbyRoom,
		SettingHiddenStandbyRoom,
		ChatRoom,
	}

	[SerializeField] private UIBattleOptionTop optionTop;

	public OptionUserType UserType { get; set; }

	public override void Open()
	{
		optionTop.UserType = UserType;
		base.Open();
		optionTop.Open();
	}

	public override void Close()
	{
		optionTop.Close();
		base.Close();
	}

	/// <summary>
	/// Gives the battle up: a quest sends its retire, a PvP battle is just left. The window it was
	/// asked from, if any, closes first.
	/// </summary>
	public static void ExitBattle(WindowBase from)
	{
		WindowBase.CloseWnd(from);
		BattleScene battleScene = MonoInstance<BattleScene>.GetInstance();
		if (battleScene != null)
		{
			battleScene.OnBattleGiveup();
		}
	}
}
