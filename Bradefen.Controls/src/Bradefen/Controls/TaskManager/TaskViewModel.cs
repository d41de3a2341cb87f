/*
 * Backs an editor for a scheduled task whose action mails reports. The constructor copies the
 * task's name, recurrence, mail subject, RTF body, separate-email flag, recipients and chosen
 * reports into bindable state, and GetUpdatedModel writes that state back into the same task
 * object. Handlers on this object, the recurrence view model and both collections set HasChanges,
 * and only UpdateAfterSave clears it. The intended order is edit, GetUpdatedModel, save, then
 * UpdateAfterSave, because the RTF body check compares against the body last written into the
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.TaskManager.Recurrence;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Data.WebServices.TaskManager.Actions;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;

namespace Bradefen.Controls.TaskManager
{
	public class TaskViewModel : BindableBase
	{
		#region Private Fields
		/// <summary>
		/// The caller's task object is kept by reference and mutated in place by GetUpdatedModel,
		/// so no copy exists.
		/// </summary>
		private readonly TaskManagementTaskDTO _model;
		/// <summary>
		/// Snapshotted once and the same list instance is handed to every recipient view model, so
		/// they all offer identical choices.
		/// </summary>
		private readonly List<AddressContactDTO> _contactPersons;
		private readonly List<EmployeePreviewDTO> _employees;
		#endregion

		#region Public Properties
		public string CustomerDisplayName
		{
			get
			{
				// Uses a soft cast, unlike the constructor, so a non-report action yields a null
				// customer instead of throwing.
				var reportAction = _model.Action as TaskManagementReportActionDTO;
				var customer = reportAction?.Customer;
				// With no customer both parts are null and the result is a single space; customer
				// 42 named Acme gives "42 Acme".
				return $"{customer?.I3D} {customer?.Name}";
			}
		}

		private string _name;
		public string Name
		{
			get => _name;
			set => SetProperty(ref _name, value);
		}

		public RecurrenceViewModel RecurrenceViewModel { get; }

		private string _subject;
		public string Subject
		{
			get => _subject;
			set => SetProperty(ref _subject, value);
		}

		private string _bodyAsRtf;
		public string BodyAsRtf
		{
			get => _bodyAsRtf;
			set => SetProperty(ref _bodyAsRtf, value);
		}

		private bool _sendSeparateEmails;
		public bool SendSeparateEmails
		{
			get => _sendSeparateEmails;
			set => SetProperty(ref _sendSeparateEmails, value);
		}

		public BradefenObservableCollection<MailRecipientViewModel> MailRecipients { get; }
		private MailRecipientViewModel _selectedMailRecipient;
		public MailRecipientViewModel SelectedMailRecipient
		{
			get => _selectedMailRecipient;
			set => SetProperty(ref _selectedMailRecipient, value);
		}

		public BradefenObservableCollection<ReportInfoDTO> Reports { get; }
		public BradefenObservableCollection<ReportInfoDTO> SelectedReports { get; }

		private bool _hasChanges;
		public bool HasChanges
		{
			get => _hasChanges;
			private set => SetProperty(ref _hasChanges, value);
		}
		#endregion

		#region Commands
		public DelegateCommand AddMailRecipientAdviserCommand { get; }
		public DelegateCommand AddMailRecipientContactPersonCommand { get; }
		public DelegateCommand AddMailRecipientEmployeeCommand { get; }
		public DelegateCommand AddMailRecipientTicketProjectMemberCommand { get; }
		public DelegateCommand AddMailRecipientEmailAddressCommand { get; }
		public DelegateCommand RemoveSelectedMailRecipientCommand { get; }
		#endregion

		#region Constructors
		public TaskViewModel(TaskManagementTaskDTO task, IEnumerable<AddressContactDTO> contactPersons, IEnumerable<EmployeePreviewDTO> employees, IEnumerable<ReportInfoDTO> reports)
		{
			Guard.NotNull(task, nameof(task));
			Guard.NotNull(contactPersons, nameof(contactPersons));
			Guard.NotNull(employees, nameof(employees));
			Guard.NotNull(reports, nameof(reports));

			_model = task;
			// ToList materialises the sequences so later enumeration cannot re-run a deferred
			// query.
			_contactPersons = contactPersons.ToList();
			_employees = employees.ToList();
			// A hard cast: an action of another type throws InvalidCastException, and a null
			// action fails at the first member access below.
			var action = (TaskManagementReportActionDTO)_model.Action;
			Name = _model.Name;
			RecurrenceViewModel = new RecurrenceViewModel
			{
				ShowAppointmentData = false,
				Recurrence = _model.Recurrence
			};

			Subject = action.MailSubject;
			BodyAsRtf = action.MailBodyAsRtf;
			SendSeparateEmails = action.SendSeparateEmails;

			MailRecipients = new BradefenObservableCollection<MailRecipientViewModel>();
			MailRecipients.ReplaceAllWith(action.MailReceiver.Select(f => new MailRecipientViewModel(f, _contactPersons, _employees)));
			Reports = new BradefenObservableCollection<ReportInfoDTO>(reports);
			// Selection holds the same instances as Reports, matched by ReportDataI3D; with saved
			// IDs {5, 9} and available reports {5, 7}, only report 5 is selected, and
			// GetUpdatedModel then writes back only {5}.
			SelectedReports = new BradefenObservableCollection<ReportInfoDTO>(Reports.Where(f => action.Reports.Any(d => d.ReportDataI3D == f.I3D)));

			// A task with a default I3D has never been saved, so it starts as changed.
			HasChanges = _model.I3D == default;
			// Handlers are attached only after the initial assignments above, otherwise setting
			// Name, Subject and the rest would already mark the task as changed.
			PropertyChanged += OnPropertyChanged;
			RecurrenceViewModel.PropertyChanged += RecurrenceViewModelOnPropertyChanged;
			MailRecipients.ItemAdded += MailReceiverOnItemAdded;
			MailRecipients.ItemRemoved += MailReceiverOnItemRemoved;
			MailRecipients.ItemPropertyChanged += MailReceiverOnItemPropertyChanged;
			SelectedReports.ItemAdded += SelectedReportsOnItemAdded;
			SelectedReports.ItemRemoved += SelectedReportsOnItemRemoved;

			AddMailRecipientAdviserCommand = new DelegateCommand(AddMailRecipientAdviser);
			AddMailRecipientContactPersonCommand = new DelegateCommand(AddMailRecipientContactPerson);
			AddMailRecipientEmployeeCommand = new DelegateCommand(AddMailRecipientEmployee);
			AddMailRecipientTicketProjectMemberCommand = new DelegateCommand(AddMailRecipientTicketProjectMember);
			AddMailRecipientEmailAddressCommand = new DelegateCommand(AddMailRecipientEmailAddress);
			RemoveSelectedMailRecipientCommand = new DelegateCommand(RemoveSelectedMailRecipient, CanRemoveSelectedMailRecipient);
		}
		#endregion

		#region Private Methods
		private void AddMailRecipientAdviser()
		{
			var customerMailRecipient = new TaskManagementActionCustomerMailRecipientDTO
			{
				Adviser = Bradefen.Interfaces.CustomerArea.AdviserType.INTERNET,
			};
			var mailRecipientViewModel = new MailRecipientViewModel(customerMailRecipient, _contactPersons, _employees);

			// Adding fires ItemAdded, which marks the task changed; the new item is then selected
			// so it can be edited at once.
			MailRecipients.Add(mailRecipientViewModel);
			SelectedMailRecipient = mailRecipientViewModel;
		}

		private void AddMailRecipientContactPerson()
		{
			var customerMailRecipient = new TaskManagementActionCustomerMailRecipientDTO
			{
				ContactPersonI3D = _contactPersons.FirstOrDefault()?.I3D
			};
			var mailRecipientViewModel = new MailRecipientViewModel(customerMailRecipient, _contactPersons, _employees);

			MailRecipients.Add(mailRecipientViewModel);
			SelectedMailRecipient = mailRecipientViewModel;
		}

		private void AddMailRecipientEmployee()
		{
			var customerMailRecipient = new TaskManagementActionCustomerMailRecipientDTO
			{
				EmployeeI3D = _employees.FirstOrDefault()?.I3D
			};
			var mailRecipientViewModel = new MailRecipientViewModel(customerMailRecipient, _contactPersons, _employees);

			MailRecipients.Add(mailRecipientViewModel);
			SelectedMailRecipient = mailRecipientViewModel;
		}

		private void AddMailRecipientEmailAddress()
		{
			var customerMailRecipient = new TaskManagementActionCustomerMailRecipientDTO
			{
				EmailAddress = "test@test.de"
			};
			var mailRecipientViewModel = new MailRecipientViewModel(customerMailRecipient, _contactPersons, _employees);

			MailRecipients.Add(mailRecipientViewModel);
			SelectedMailRecipient = mailRecipientViewModel;
		}

		private void AddMailRecipientTicketProjectMember()
		{
			var customerMailRecipient = new TaskManagementActionCustomerMailRecipientDTO
			{
				TicketProjectMemberType = Bradefen.Interfaces.ProjectTicket.TicketProjectMemberType.SUPERVISOR,
			};
			var mailRecipientViewModel = new MailRecipientViewModel(customerMailRecipient, _contactPersons, _employees);

			MailRecipients.Add(mailRecipientViewModel);
			SelectedMailRecipient = mailRecipientViewModel;
		}

		private bool CanRemoveSelectedMailRecipient()
		{
			return SelectedMailRecipient != null;
		}

		private void RemoveSelectedMailRecipient()
		{
			// Re-checks the command condition so a direct call with nothing selected does nothing.
			if (!CanRemoveSelectedMailRecipient())
			{
				return;
			}

			SelectedMailRecipient = MailRecipients.RemoveAndGetNextSelectedItem(SelectedMailRecipient);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the same object the view model was built from; the recipient and report lists
		/// are replaced with new lists each call, and HasChanges is left as it is.
		/// </summary>
		public TaskManagementTaskDTO GetUpdatedModel()
		{
			var action = (TaskManagementReportActionDTO)_model.Action;

			_model.Name = Name;
			_model.Recurrence = RecurrenceViewModel.Recurrence;
			action.MailSubject = Subject;
			action.MailBodyAsRtf = BodyAsRtf;
			action.SendSeparateEmails = SendSeparateEmails;
			action.MailReceiver = MailRecipients.Select(f => f.GetUpdatedModel()).ToList();
			action.Reports = SelectedReports.Select(f => new TaskManagementActionReportDTO
			{
				ReportDataI3D = f.I3D
			}).ToList();

			return _model;
		}

		/// <summary>
		/// Only the saved task's I3D is taken over, so a newly created task gets its identity while
		/// every other field of the argument is ignored.
		/// </summary>
		public void UpdateAfterSave(TaskManagementTaskDTO task)
		{
			_model.I3D = task.I3D;
			HasChanges = false;
		}

		/// <summary>
		/// BindableBase's SetProperty raises only when the value actually differs, so reassigning
		/// an equal value never reaches this handler.
		/// </summary>
		private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Ignored so that setting HasChanges cannot re-trigger itself, and so that selecting a
			// recipient does not count as an edit.
			if (e.PropertyName == nameof(HasChanges) || e.PropertyName == nameof(SelectedMailRecipient))
			{
				return;
			}

			// Example: replacing a bold "Hi" body with a plain "Hi" body yields equal plain text
			// and leaves HasChanges untouched.
			if (e.PropertyName == nameof(BodyAsRtf))
			{
				// Compares plain text against the last loaded or saved body. An editor re-emitting
				// equivalent RTF therefore doesn't count as an edit, but pure formatting changes
				// don't count either. A null body compares equal only to another null body.
				if (string.Equals(BodyAsRtf?.RtfToPlainText(), ((TaskManagementReportActionDTO)_model.Action).MailBodyAsRtf?.RtfToPlainText()))
				{
					return;
				}
			}

			HasChanges = true;
		}

		private void RecurrenceViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only a new Recurrence counts; other recurrence properties such as
			// ShowAppointmentData do not mark the task changed.
			if (e.PropertyName == nameof(RecurrenceViewModel.Recurrence))
			{
				HasChanges = true;
			}
		}

		private void MailReceiverOnItemAdded(object sender, MailRecipientViewModel e)
		{
			HasChanges = true;
		}

		private void MailReceiverOnItemRemoved(object sender, MailRecipientViewModel e)
		{
			HasChanges = true;
		}

		/// <summary>
		/// Any property change on any recipient counts as an edit, since the handler ignores which
		/// property changed.
		/// </summary>
		private void MailReceiverOnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<MailRecipientViewModel> e)
		{
			HasChanges = true;
		}

		/// <summary>
		/// Selecting or deselecting a report is tracked through the selection collection, not
		/// through Reports.
		/// </summary>
		private void SelectedReportsOnItemAdded(object sender, ReportInfoDTO e)
		{
			HasChanges = true;
		}

		private void SelectedReportsOnItemRemoved(object sender, ReportInfoDTO e)
		{
			HasChanges = true;
		}
		#endregion
	}
}
