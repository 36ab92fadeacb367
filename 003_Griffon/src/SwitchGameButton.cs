/// <summary>A game button with an on/off state (BtlMenu's auto battle switch).</summary>
public class SwitchGameButton : GameButton
{
	public bool Switch { get; set; }
}
