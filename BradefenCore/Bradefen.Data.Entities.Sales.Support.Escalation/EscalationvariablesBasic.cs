using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bradefen.Data.Entities.Sales.Support.Escalation {
	/// <summary>
	/// A set of escalation variables: each public constant of the set (and of its base sets) is one variable.
	/// </summary>
	public class EscalationvariablesBasic {
		public const string Escalation = "@@Escalation@@";

		public List<EscalationVariable> Variables => GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
			.Where(f => f.IsLiteral).Select(f => new EscalationVariable { Title = (string)f.GetRawConstantValue() }).ToList();
	}

	public class EscalationVariable {
		public string Title { get; set; }
	}

	public class EscCustomerAssetVariables : EscalationvariablesBasic { public const string CustomerAsset = "@@CustomerAsset@@"; }

	public class EscDeliveryVariables : EscalationvariablesBasic { public const string Delivery = "@@Delivery@@"; }

	public class EscContractVariables : EscalationvariablesBasic { public const string Contract = "@@Contract@@"; }

	public class EscSupplierOrderVariables : EscalationvariablesBasic { public const string SupplierOrder = "@@SupplierOrder@@"; }

	public class EscLicenceEndVariables : EscalationvariablesBasic { public const string LicenceEnd = "@@LicenceEnd@@"; }

	public class EscLicenceRememberVariables : EscalationvariablesBasic { public const string LicenceRemember = "@@LicenceRemember@@"; }

	public class EscTicketVariables : EscalationvariablesBasic { public const string Ticket = "@@Ticket@@"; }

	public class EscOthersVariables : EscalationvariablesBasic { }

	public class EscArticleImportVariables : EscalationvariablesBasic { public const string ArticleImport = "@@ArticleImport@@"; }

	public class EscVideoPortalVariables : EscalationvariablesBasic { public const string VideoPortal = "@@VideoPortal@@"; }
}
