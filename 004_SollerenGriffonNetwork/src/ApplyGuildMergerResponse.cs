/*
 * Carries one public GuildInfo field, which stays null until something assigns it.
 */
namespace Solleren.Griffon.Network {
	public class ApplyGuildMergerResponse {
		public GuildInfo GuildInfo;
	}
}
