namespace Obberio.Domain.DomainEntities
{
	/// <summary>
	/// Broker connection of a copier or strategy: the server and the execution account on it.
	/// </summary>
	public class ConnectionModel
	{
		public string BrokerCode { get; set; }

		public string ServerCode { get; set; }

		public string CurrencyCode { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }
	}
}
