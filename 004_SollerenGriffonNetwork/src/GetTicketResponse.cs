namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetTicketResponse
	/// </summary>
	public class GetTicketResponse
	{
        /// <summary>
        /// チケット
        /// </summary>
		public string Ticket;
	}
}
