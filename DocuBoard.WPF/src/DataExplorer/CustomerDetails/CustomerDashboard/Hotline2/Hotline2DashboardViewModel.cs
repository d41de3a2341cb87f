/*
 * Hosts the access-management view for one customer as a Caliburn.Micro screen. The constructor
 * keeps the password-manager connector and dialogs, and Initialize stores the customer number. On
 * first activation, the child AccessManagementViewModel is built from the connector, the dialogs
 * and a search item carrying that number. Initialize must therefore run before the first
 * activation.
 */
using Caliburn.Micro;
using Bradefen.Controls.PasswordManager;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Data.WebServices.Accounts;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Hotline2
{
	public class Hotline2DashboardViewModel : Screen
	{
		private readonly IPasswordManagerConnector _passwordManagerConnector;

		private readonly IPasswordManagerDialogs _passwordManagerDialogs;

		private AccessManagementViewModel _accessManagementViewModel;

		/// <summary>
		/// Stays 0 until Initialize is called; if activation comes first, the child view model is
		/// built with CustomerNumber 0.
		/// </summary>
		private int _customerI3D;

		public AccessManagementViewModel AccessManagementViewModel
		{
			get
			{
				return _accessManagementViewModel;
			}
			private set
			{
				Set(ref _accessManagementViewModel, value, "AccessManagementViewModel");
			}
		}

		public Hotline2DashboardViewModel(IPasswordManagerConnector passwordManagerConnector, IPasswordManagerDialogs passwordManagerDialogs)
		{
			_passwordManagerConnector = passwordManagerConnector;
			_passwordManagerDialogs = passwordManagerDialogs;
			base.DisplayName = LocalizedStrings.Hotline2DashboardViewModel_Hotline2DashboardViewModel_Zugangsverwaltung;
		}

		/// <summary>
		/// Only stores the number; because the child is created once, calling this after the first
		/// activation does not change the customer shown.
		/// </summary>
		public void Initialize(int customerI3D)
		{
			_customerI3D = customerI3D;
		}

		protected override Task OnActivateAsync(CancellationToken token)
		{
			// The null check makes creation happen once, so later re-activations keep the same
			// child and its state.
			if (AccessManagementViewModel == null)
			{
				AccessManagementViewModel = new AccessManagementViewModel(_passwordManagerConnector, _passwordManagerDialogs, new AccountSearchItemDTO
				{
					CustomerNumber = _customerI3D
				});
			}
			return base.OnActivateAsync(token);
		}
	}
}
