namespace Griffon.mission_protocol {
	/// <summary>
	/// The dispatcher of the in-process server that NetworkManager starts in offline mode: it
	/// decodes the client's commands and raises DispatcherServer's events for whoever subscribes.
	/// </summary>
	public class DummyDispatcherServer : DispatcherServer {
	}
}
