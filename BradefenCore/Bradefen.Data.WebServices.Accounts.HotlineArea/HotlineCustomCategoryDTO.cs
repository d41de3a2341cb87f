namespace Bradefen.Data.WebServices.Accounts.HotlineArea {
	public class HotlineCustomCategoryDTO {
		public int I3D { get; set; }

		public bool IsActive { get; set; }

		public string Name { get; set; }

		public string RDPDomain { get; set; }

		public string RDPHost { get; set; }

		public string RDPPassword { get; set; }

		public string RDPPort { get; set; }

		public string RDPUsername { get; set; }

		public bool RDPVPNRequired { get; set; }

		public string SSHHost { get; set; }

		public string SSHPassword { get; set; }

		public string SSHPort { get; set; }

		public string SSHUsername { get; set; }

		public bool SSHVPNRequired { get; set; }

		public string TVID { get; set; }

		public string TVPassword { get; set; }

		public string TVPath { get; set; }
	}
}
