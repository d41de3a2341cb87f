using System.Collections.Generic;
using System.Linq;
using Bradefen.Core;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.TaskManager.Actions;
using Bradefen.Interfaces.CustomerArea;
using Bradefen.Interfaces.ProjectTicket;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManager
{
	/// <summary>
	/// One mail recipient of a report task: an adviser, a contact person, an employee, a ticket
	/// project member or a plain address, edited on a copy and written back by GetUpdatedModel.
	/// </summary>
	public class MailRecipientViewModel : BindableBase
	{
		private readonly TaskManagementActionCustomerMailRecipientDTO _model;

		public IList<ContactPersonViewModel> ContactPersons { get; }
		public IList<EmployeePreviewDTO> Employees { get; }

		public AdviserType? Adviser
		{
			get => GetProperty(() => Adviser);
			set => SetProperty(() => Adviser, value);
		}

		public int? ContactPersonI3D
		{
			get => GetProperty(() => ContactPersonI3D);
			set => SetProperty(() => ContactPersonI3D, value);
		}

		public int? EmployeeI3D
		{
			get => GetProperty(() => EmployeeI3D);
			set => SetProperty(() => EmployeeI3D, value);
		}

		public TicketProjectMemberType? TicketProjectMemberType
		{
			get => GetProperty(() => TicketProjectMemberType);
			set => SetProperty(() => TicketProjectMemberType, value);
		}

		public string EmailAddress
		{
			get => GetProperty(() => EmailAddress);
			set => SetProperty(() => EmailAddress, value);
		}

		public MailRecipientViewModel(TaskManagementActionCustomerMailRecipientDTO recipient, IEnumerable<AddressContactDTO> contactPersons, IEnumerable<EmployeePreviewDTO> employees)
		{
			Guard.NotNull(recipient, nameof(recipient));

			_model = recipient;
			ContactPersons = contactPersons.Select(f => new ContactPersonViewModel(f)).ToList();
			Employees = employees.ToList();
			Adviser = recipient.Adviser;
			ContactPersonI3D = recipient.ContactPersonI3D;
			EmployeeI3D = recipient.EmployeeI3D;
			TicketProjectMemberType = recipient.TicketProjectMemberType;
			EmailAddress = recipient.EmailAddress;
		}

		public TaskManagementActionCustomerMailRecipientDTO GetUpdatedModel()
		{
			_model.Adviser = Adviser;
			_model.ContactPersonI3D = ContactPersonI3D;
			_model.EmployeeI3D = EmployeeI3D;
			_model.TicketProjectMemberType = TicketProjectMemberType;
			_model.EmailAddress = EmailAddress;
			return _model;
		}
	}
}
