using Griffon.mission_protocol;
using GriffonData;
using Griffon.Models;

public partial class BattleScene : MonoInstance<BattleScene>
{
    /// <summary>
    /// BackGround
    /// </summary>
    private uint BackgroundModelID { get; set; }
}
