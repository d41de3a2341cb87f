namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDNSStatisticDTO {
		public int? TCPClientConnections { get; set; }

		public int? TCPQueriesReceived { get; set; }

		public int? TCPQueriesSent { get; set; }

		public int? TCPResponsesReceived { get; set; }

		public int? TCPResponsesSent { get; set; }

		public int? TotalQueriesReceived { get; set; }

		public int? TotalResponsesSent { get; set; }

		public int? UDPQueriesReceived { get; set; }

		public int? UDPQueriesSent { get; set; }

		public int? UDPResponsesReceived { get; set; }

		public int? UDPResponsesSent { get; set; }
	}
}
