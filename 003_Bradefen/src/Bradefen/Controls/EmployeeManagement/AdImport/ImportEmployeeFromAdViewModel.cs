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
	/// <summary>
	/// Lists directory employees for selection. Saving adds the selected ones to the parent's
	/// employee list and saves through the parent.
	/// </summary>
	public class ImportEmployeeFromAdViewModel : BindableBase, IRequestCloseDialog
	{
		private IEmployeeManagementConnector _employeeManagementConnector;

		private readonly EmployeeManagementViewModel _parent;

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
		/// Save stays disabled until at least one employee is selected.
		/// </summary>
		public bool CanSave()
		{
			return SelectedEmployees.Any();
		}

		public async Task Save()
		{
			// Any validation message blocks the whole import, so no employee is added in that
			// case.
			string text = CheckMandatoryFields();
			if (!string.IsNullOrWhiteSpace(text))
			{
				DXMessageBox.Show(text, "Speichern nicht möglich", System.Windows.MessageBoxButton.OK);
				return;
			}

			foreach (EmployeeViewModel employee in SelectedEmployees)
			{
				if (_parent.Employees.Where((EmployeeViewModel f) => f.ShortSign.Equals(employee.ShortSign)).Any())
					return;

				employee.State = 1;
				_parent.AddEmployee(employee);
			}
			await _parent.SaveEmployeesAsync();
		}

		/// <summary>
		/// Returns an empty string when the selection is valid, otherwise one line per kind of
		/// problem.
		/// </summary>
		private string CheckMandatoryFields()
		{
			StringBuilder stringBuilder = new StringBuilder();
			List<EmployeeViewModel> list = SelectedEmployees.Where((EmployeeViewModel f) => string.IsNullOrWhiteSpace(f.ShortSign)).ToList();
			// Login names are only required and checked for accounts that are not disabled.
			List<EmployeeViewModel> list2 = SelectedEmployees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled && string.IsNullOrWhiteSpace(f.AppUserName)).ToList();
			List<EmployeeViewModel> list3 = SelectedEmployees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled && !string.IsNullOrWhiteSpace(f.AppUserName)).ToList();
			List<EmployeeViewModel> list4 = _parent.Employees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled && !string.IsNullOrWhiteSpace(f.AppUserName)).ToList();
			List<EmployeeViewModel> list5 = new List<EmployeeViewModel>();
			List<EmployeeViewModel> list6 = new List<EmployeeViewModel>();
			using (IEnumerator<EmployeeViewModel> enumerator = SelectedEmployees.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					EmployeeViewModel item = enumerator.Current;
					// A sign counts as a duplicate if it occurs more than once in the selection,
					// or at all in the parent list. Blank signs are skipped and Equals is
					// case-sensitive. Example: selected signs AB, AB and CD flag both AB
					// employees, so the message lists "AB, AB".
					if (SelectedEmployees.Where((EmployeeViewModel f) => !string.IsNullOrWhiteSpace(f.ShortSign)).Count((EmployeeViewModel f) => f.ShortSign.Equals(item.ShortSign)) > 1 && !list5.Contains(item))
					{
						list5.Add(item);
					}
					if (_parent.Employees.Where((EmployeeViewModel f) => !string.IsNullOrWhiteSpace(f.ShortSign)).Count((EmployeeViewModel f) => f.ShortSign.Equals(item.ShortSign)) > 0 && !list5.Contains(item))
					{
						list5.Add(item);
					}
					// list3 and list4 hold only non-blank names, so Equals here never runs on
					// null.
					if (list3.Where((EmployeeViewModel f) => f.AppUserName.Equals(item.AppUserName)).Count() > 1 && !list6.Contains(item))
					{
						list6.Add(item);
					}
					if (list4.Where((EmployeeViewModel f) => f.AppUserName.Equals(item.AppUserName)).Count() > 1 && !list6.Contains(item))
					{
						list6.Add(item);
					}
				}
			}
			bool flag = list.Any();
			bool flag2 = list5.Any();
			bool flag3 = list2.Any();
			bool flag4 = list6.Any();
			bool flag5 = SelectedEmployees.Where((EmployeeViewModel f) => !f.AppUserIsAccountDisabled).Any();
			// The extra blank line is written only when another message follows.
			bool flag6 = flag && (flag2 || flag3 || flag4);
			bool flag7 = flag2 && (flag3 || flag4);
			if (flag6)
			{
				stringBuilder.AppendLine("Folgende Mitarbeiter haben kein Kurzzeichen: " + list.Select((EmployeeViewModel f) => f.LastName).JoinWithSeparator(", "));
				stringBuilder.AppendLine();
			}
			else if (flag)
			{
				stringBuilder.AppendLine("Folgende Mitarbeiter haben kein Kurzzeichen: " + list.Select((EmployeeViewModel f) => f.LastName).JoinWithSeparator(", "));
			}
			if (flag7)
			{
				stringBuilder.AppendLine("Folgende Kurzzeichen sind mehrfach vorhanden: " + list5.Select((EmployeeViewModel f) => f.ShortSign).JoinWithSeparator(", "));
				stringBuilder.AppendLine();
			}
			else if (flag2)
			{
				stringBuilder.AppendLine("Folgende Kurzzeichen sind mehrfach vorhanden: " + list5.Select((EmployeeViewModel f) => f.ShortSign).JoinWithSeparator(", "));
			}
			// Login-name messages appear only if some selected account is active. A missing name
			// is reported instead of duplicate names, not alongside them.
			if (flag5)
			{
				if (flag3)
				{
					stringBuilder.AppendLine("Folgende Mitarbeiter besitzen einen aktiven Account, allerdings keinen Benutzernamen: " + list2.Select((EmployeeViewModel f) => f.LastName).JoinWithSeparator(", "));
				}
				else if (flag4)
				{
					stringBuilder.AppendLine("Folgende Benutzername sind bereits vergeben: " + list6.Select((EmployeeViewModel f) => f.AppUserName).JoinWithSeparator(", "));
				}
			}
			// Trim drops the trailing line break, so a valid selection yields an empty string.
			return stringBuilder.ToString().Trim();
		}

		public void Close()
		{
			RequestClose?.Invoke(this, true);
		}
	}
}
