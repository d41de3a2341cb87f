/*
 * Declares the calls the mail template screens make: loading templates for a scope, saving them in
 * bulk, managing attachments, and fetching supporting data such as dunning and MyDay settings,
 * contract kinds, helpdesk text variables, branches and the logged-in user. Several license checks
 * each return a Result<bool>. A scope is given as a template reference plus nullable keys for
 * branch, account, customer, supplier and employee.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.BusinessLogic.Administration.Company;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.BranchArea;
using Bradefen.Data.WebServices.Mail.Templates;
using Bradefen.Data.WebServices.TextModuleArea;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Mail.Templates;
using TaldaLia.Bradefen.WebServices.Entities.Mail.Templates;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using TaldaLia.Bradefen.WebServices.Entities.Sales.CustomerAssets.Contracts;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.Invoices.Dunning;

namespace Bradefen.Controls.MailTemplates.Interfaces
{
	public interface IMailTemplatesConnector
	{
		/// <summary>
		/// Takes a concrete List rather than an IList and returns a list of templates inside the
		/// Result, not just a success flag.
		/// </summary>
		Task<Result<IList<MailTemplateDTO>>> SaveAllMailTemplates(List<MailTemplateDTO> mailTemplates);
		Task<Result<IList<MailTemplateDTO>>> GetMailTemplateByValues(MailTemplateReference mailTemplateReference, int? branchI3D, int? accountI3D, int? employeeI3D);
		/// <summary>
		/// Unlike GetMailTemplateByValues, this returns a single template and takes no employee
		/// key.
		/// </summary>
		Task<Result<MailTemplateDTO>> GetMailTemplate(MailTemplateReference mailTemplateReference, int? branchI3D, int? accountI3D);
		Task<Result<IList<MailTemplateDTO>>> GetAllMailTemplates();
		Task<Result<DunningSettingsDTO>> GetDunningSettings();
		Task<Result<MyDaySettingsDTO>> GetMyDaySettings();
		Task<Result<bool>> HasCRMProLicense();
		Task<Result<IList<ContractKindBaseDTO>>> GetContractKinds();
		Task<Result<IList<TextVariable>>> GetAvailableHelpdeskVariables();
		Task<Result<IList<MailTemplateRelationshipKindDTO>>> GetMailTemplateRelationshipKinds();
		Task<Result<bool>> HasGLSLicense();
		Task<Result<bool>> HasDeveloperLicense();
		Task<Result<IList<BranchPreviewDTO>>> GetBranchList(BranchFilter filter);

		/// <summary>
		/// The only synchronous member here and the only one not wrapped in a Result, so callers
		/// use it without awaiting.
		/// </summary>
		bool IsRmaAvailable();

		Task<Result<bool>> HasWebCart2License();

		Task<Result<bool>> HasDocumentSigningLicense();

		Task<Result<bool>> HasPLMLicense();

		Task<Result<EmployeePreviewDTO>> GetLoggedInUser();
		/// <summary>
		/// The includeGlobal flag is the one input beyond the scope keys that
		/// GetMailTemplateAttachments also takes.
		/// </summary>
		Task<Result<MailTemplateDTO>> GetMailTemplateWithAttachments(MailTemplateReference mailTemplateReference,
			int? branchI3D, int? accountI3D, int? customerI3D, int? supplierI3D, int? employeeI3D,
			bool includeGlobal);

		Task<Result<IList<MailTemplateAttachmentDTO>>> GetMailTemplateAttachments(MailTemplateReference mailTemplateReference, 
			int? branchI3D, int? accountI3D, int? customerI3D, int? supplierI3D, int? employeeI3D);
		Task<Result<IList<MailTemplateAttachmentDTO>>> GetGlobalMailTemplateAttachments();
		Task<Result<MailTemplateAttachmentDTO>> SaveMailTemplateAttachment(MailTemplateAttachmentDTO attachment);
		Task<Result> DeleteMailTemplateAttachments(List<MailTemplateAttachmentDTO> attachments);
	}
}
