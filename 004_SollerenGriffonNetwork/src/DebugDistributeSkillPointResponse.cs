namespace Solleren.Griffon.Network {
	/// <summary>
	/// The reply that GWAPIDummyServer's request for this call hands to its Success callback; no fields are read from it.
	/// </summary>
	public class DebugDistributeSkillPointResponse {
	}
}
