/*
 * Fieldless response type with no state.
 */
namespace Solleren.Griffon.Network {
	public class ChangePushNotificationStatusResponse {
	}
}
