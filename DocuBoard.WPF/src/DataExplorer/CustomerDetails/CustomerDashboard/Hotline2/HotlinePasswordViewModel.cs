/*
 * Dialog screen that asks for a password and validates it through AuthenticationService. A
 * successful check sets IsValid to true and closes with result true. A failed check sets it to
 * false and leaves the dialog open. Abort sets IsValid to false and closes.
 */
using Caliburn.Micro;
using DocuBoard.BL.Bradefen;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using Zenvirix.MVVM.Util.Interfaces;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Hotline2
{
	public class HotlinePasswordViewModel : Screen
	{
		private readonly IMessageManager _messageManager;

		private string _password;

		/// <summary>
		/// Null until CheckPassword or Abort runs, so callers can tell "not answered yet" apart
		/// from "rejected".
		/// </summary>
		private bool? _isValid;

		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				Set(ref _password, value, "Password");
			}
		}

		public bool? IsValid
		{
			get
			{
				return _isValid;
			}
			set
			{
				Set(ref _isValid, value, "IsValid");
			}
		}

		public HotlinePasswordViewModel(IMessageManager messageManager)
		{
			_messageManager = messageManager;
			DisplayName = BradefenLocalization.Instance.GetLocalizedString("Hotline2-Prüfung", "ECB3B120-D33E-4919-ABA2-D6030DBA318C");
			// Mouse.OverrideCursor applies application-wide, so this replaces any busy cursor
			// while the dialog is shown.
			Mouse.OverrideCursor = Cursors.Arrow;
		}

		public async Task CheckPassword()
		{
			Result result = await new AuthenticationService().IsUserPasswordValid(Password);
			// On failure the dialog is not closed, which lets the user enter the password again.
			if (result.IsSuccess)
			{
				IsValid = true;
				await TryCloseAsync(true);
			}
			else
			{
				IsValid = false;
			}
		}

		public void Abort()
		{
			IsValid = false;
			TryCloseAsync(true);
		}
	}
}
