/*
 * Backs the dialog that imports directory employees into the parent employee list. The constructor
 * copies the supplied employees into Employees, and SelectedEmployees starts empty; the save
 * command is enabled only while the selection has entries. Save first runs CheckMandatoryFields,
 * which checks the selection against itself and against the parent's employees for missing or
 * duplicate short signs and user names. If any message comes back, it is shown and nothing is
 * saved. Otherwise each selected employee is marked and added to the parent, and the parent then
 * saves once. Cancel only raises RequestClose.
 */
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.Interfaces;
using Bradefen.Core;
using Bradefen.Core.Extensions;
using Bradefen.WebServices.Core;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Bradefen.Controls.EmployeeManagement.AdImport
{
	public class ImportEmployeeFromAdViewModel : BindableBase, IRequestCloseDialog
	{
		private IEmployeeManagementConnector _employeeManagementConnector;

		private readonly EmployeeManagementViewModel _parent;

		/// <summary>
		/// Holds the rows the user picked. All validation and saving work on this collection, not
		/// on Employees.
		/// </summary>
		private ObservableCollection<EmployeeViewModel> _selectedEmployees;

		private ObservableCollection<EmployeeViewModel> _employees;

		private bool _adLoadIsActive;

		public ObservableCollection<EmployeeViewModel> SelectedEmployees
		{
			get => _selectedEmployees;
			set
				=> SetProperty(ref _selectedEmployees, value, "SelectedEmployees");
		}

		public ObservableCollection<EmployeeViewModel> Employees
		{
			get => _employees;
			set
				=> SetProperty(ref _employees, value, () => Employees);
		}

		public bool AdLoadIsActive
		{
			get => _adLoadIsActive;
			set
				=> SetProperty(ref _adLoadIsActive, value, () => AdLoadIsActive);
		}

		public AsyncCommand SaveEmployeesCommand { get; }

		public DelegateCommand CancelCommand { get; }

		public event EventHandler<bool> RequestClose;

		public ImportEmployeeFromAdViewModel(EmployeeManagementViewModel parent, IList<EmployeeViewModel> adEmployees, IEmployeeManagementConnector employeeManagementConnector)
		{
			Guard.NotNull(parent, "parent");
			Guard.NotNull(employeeManagementConnector, "employeeManagementConnector");
			_parent = parent;
			_employeeManagementConnector = employeeManagementConnector;
			Employees = new ObservableCollection<EmployeeViewModel>(adEmployees);
			SelectedEmployees = new ObservableCollection<EmployeeViewModel>();
			SaveEmployeesCommand = new AsyncCommand(Save, CanSave);
			CancelCommand = new DelegateCommand(Close);
		}

		/// <summary>
		/// Acts as the save command's can-execute check, so an empty selection disables saving.
		/// </summary>
		public bool CanSave()
		{
			return SelectedEmployees.Any();
		}

		public async Task Save()
		{
			// Validation runs before anything touches the parent, so a rejected selection leaves
			// the parent list unchanged.
			string validationMessage = CheckMandatoryFields();
			if (!string.IsNullOrWhiteSpace(validationMessage))
			{
				DXMessageBox.Show(validationMessage, "Speichern nicht möglich", System.Windows.MessageBoxButton.OK);
				return;
			}

			foreach (EmployeeViewModel employee in SelectedEmployees)
			{
				// Uses the same case-sensitive sign match against the parent list as the
				// validation. On a hit, Save returns without calling SaveEmployeesAsync, while
				// employees added earlier in this loop stay in the parent.
				if (_parent.Employees.Where((EmployeeViewModel f) => f.ShortSign.Equals(employee.ShortSign)).Any())
					return;

				employee.State = 1;
				_parent.AddEmployee(employee);
			}
			await _parent.SaveEmployeesAsync();
		}

		/// <summary>
		/// Returns an empty string when the selection passes, and otherwise one line per failed
		/// rule. For example, an employee without a sign plus a selected sign CD that a parent
		/// employee already holds gives the missing-sign line, a blank line, and then a
		/// duplicate-sign line listing "CD".
		/// </summary>
		private string CheckMandatoryFields()
		{
			StringBuilder stringBuilder = new StringBuilder();
			List<EmployeeViewModel> employeesWithoutShortSign = SelectedEmployees.Where((EmployeeViewModel f) => string.IsNullOrWhiteSpace(f.ShortSign)).ToList();
			List<EmployeeViewModel> activeEmployeesWithoutUserName = SelectedEmployees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled && string.IsNullOrWhiteSpace(f.AppUserName)).ToList();
			List<EmployeeViewModel> selectedActiveEmployeesWithUserName = SelectedEmployees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled && !string.IsNullOrWhiteSpace(f.AppUserName)).ToList();
			// Holds parent employees whose account is active and who have a user name; the
			// selection's names are compared against this list.
			List<EmployeeViewModel> existingActiveEmployeesWithUserName = _parent.Employees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled && !string.IsNullOrWhiteSpace(f.AppUserName)).ToList();
			List<EmployeeViewModel> employeesWithDuplicateShortSign = new List<EmployeeViewModel>();
			List<EmployeeViewModel> employeesWithDuplicateUserName = new List<EmployeeViewModel>();
			using (IEnumerator<EmployeeViewModel> enumerator = SelectedEmployees.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					EmployeeViewModel item = enumerator.Current;
					// A sign counts as a duplicate if it occurs more than once in the selection,
					// or at all in the parent list. Blank signs are skipped and Equals is
					// case-sensitive. Example: selected signs AB, AB and CD flag both AB
					// employees, so the message lists "AB, AB".
					if (SelectedEmployees.Where((EmployeeViewModel f) => !string.IsNullOrWhiteSpace(f.ShortSign)).Count((EmployeeViewModel f) => f.ShortSign.Equals(item.ShortSign)) > 1 && !employeesWithDuplicateShortSign.Contains(item))
					{
						employeesWithDuplicateShortSign.Add(item);
					}
					if (_parent.Employees.Where((EmployeeViewModel f) => !string.IsNullOrWhiteSpace(f.ShortSign)).Count((EmployeeViewModel f) => f.ShortSign.Equals(item.ShortSign)) > 0 && !employeesWithDuplicateShortSign.Contains(item))
					{
						employeesWithDuplicateShortSign.Add(item);
					}
					// Both active user-name lists hold only non-blank names, so Equals here never runs on
					// null.
					if (selectedActiveEmployeesWithUserName.Where((EmployeeViewModel f) => f.AppUserName.Equals(item.AppUserName)).Count() > 1 && !employeesWithDuplicateUserName.Contains(item))
					{
						employeesWithDuplicateUserName.Add(item);
					}
					// The name must occur at least twice among active parent employees to count.
					// For example, if one active parent employee holds "xy", a selected active
					// employee with "xy" is not flagged here.
					if (existingActiveEmployeesWithUserName.Where((EmployeeViewModel f) => f.AppUserName.Equals(item.AppUserName)).Count() > 1 && !employeesWithDuplicateUserName.Contains(item))
					{
						employeesWithDuplicateUserName.Add(item);
					}
				}
			}
			bool hasMissingShortSign = employeesWithoutShortSign.Any();
			bool hasDuplicateShortSign = employeesWithDuplicateShortSign.Any();
			bool hasMissingUserName = activeEmployeesWithoutUserName.Any();
			bool hasDuplicateUserName = employeesWithDuplicateUserName.Any();
			bool hasActiveAccount = SelectedEmployees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled).Any();
			// These flags add a blank line after a sign section only when a later section will
			// also print. User-name problems come only from non-disabled employees, so the
			// hasActiveAccount check does not hide a section that was counted here.
			bool moreFollowMissingShortSign = hasMissingShortSign && (hasDuplicateShortSign || hasMissingUserName || hasDuplicateUserName);
			bool moreFollowDuplicateShortSign = hasDuplicateShortSign && (hasMissingUserName || hasDuplicateUserName);
			if (moreFollowMissingShortSign)
			{
				stringBuilder.AppendLine("Folgende Mitarbeiter haben kein Kurzzeichen: " + employeesWithoutShortSign.Select((EmployeeViewModel f) => f.LastName).JoinWithSeparator(", "));
				stringBuilder.AppendLine();
			}
			else if (hasMissingShortSign)
			{
				stringBuilder.AppendLine("Folgende Mitarbeiter haben kein Kurzzeichen: " + employeesWithoutShortSign.Select((EmployeeViewModel f) => f.LastName).JoinWithSeparator(", "));
			}
			if (moreFollowDuplicateShortSign)
			{
				stringBuilder.AppendLine("Folgende Kurzzeichen sind mehrfach vorhanden: " + employeesWithDuplicateShortSign.Select((EmployeeViewModel f) => f.ShortSign).JoinWithSeparator(", "));
				stringBuilder.AppendLine();
			}
			else if (hasDuplicateShortSign)
			{
				stringBuilder.AppendLine("Folgende Kurzzeichen sind mehrfach vorhanden: " + employeesWithDuplicateShortSign.Select((EmployeeViewModel f) => f.ShortSign).JoinWithSeparator(", "));
			}
			if (hasActiveAccount)
			{
				// Only one user-name line is written. Missing names take precedence, and
				// duplicates are reported only when no active selected employee lacks a name.
				if (hasMissingUserName)
				{
					stringBuilder.AppendLine("Folgende Mitarbeiter besitzen einen aktiven Account, allerdings keinen Benutzernamen: " + activeEmployeesWithoutUserName.Select((EmployeeViewModel f) => f.LastName).JoinWithSeparator(", "));
				}
				else if (hasDuplicateUserName)
				{
					stringBuilder.AppendLine("Folgende Benutzername sind bereits vergeben: " + employeesWithDuplicateUserName.Select((EmployeeViewModel f) => f.AppUserName).JoinWithSeparator(", "));
				}
			}
			// Trim drops the final line break, so a passing selection yields an empty string for
			// Save's IsNullOrWhiteSpace check.
			return stringBuilder.ToString().Trim();
		}

		/// <summary>
		/// Bound to CancelCommand. It reports true through RequestClose and does not undo employees
		/// already handed to the parent.
		/// </summary>
		public void Close()
		{
			RequestClose?.Invoke(this, true);
		}
	}
}
