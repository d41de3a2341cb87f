/*
 * A modal confirmation screen whose confirm command stays disabled until IsCheckboxChecked is
 * true. Both commands raise RequestClose with their result, true or false, and then close the
 * screen with it. ShowDialog opens the screen through the injected window manager and returns the
 * dialog result.
 */
using DevExpress.Mvvm;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Screen = Caliburn.Micro.Screen;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Views
{
	public class DeleteDeviceConfirmationViewModel : Screen
	{
		private readonly IWindowManager _windowManager;
		private bool _isCheckboxChecked;

		public DeleteDeviceConfirmationViewModel(IWindowManager windowManager)
		{
			_windowManager = windowManager;
			ConfirmCommand = new AsyncCommand(Confirm, CanConfirm);
			CancelCommand = new AsyncCommand(async () => { await Close(false); });
		}

		public ICommand ConfirmCommand { get; }
		public ICommand CancelCommand { get; }
		public bool IsCheckboxChecked
		{
			get => _isCheckboxChecked;
			set
			{
				// Set returns true only on an actual change, so CanConfirm is re-queried only
				// then.
				if (Set(ref _isCheckboxChecked, value))
				{
					((AsyncCommand)ConfirmCommand).RaiseCanExecuteChanged();
				}
			}
		}

		private bool CanConfirm() => IsCheckboxChecked;
		private async Task Confirm()
		{
			await Close(true);
		}

		private async Task Close(bool result)
		{
			// Subscribers to RequestClose are notified before the screen itself is asked to close.
			OnRequestClose(result);
			await TryCloseAsync(result);
		}


		public async Task<bool?> ShowDialog()
		{
			dynamic settings = new System.Dynamic.ExpandoObject();
			settings.Title = Bradefen.Controls.Resources.LocalizedStrings.SupportLevelManagementViewModel_SaveAsync_Achtung;
			settings.ResizeMode = System.Windows.ResizeMode.NoResize;
			settings.Height = 185;
			settings.Width = 650;
			// Manual sizing keeps the fixed 650 by 185 window from resizing to its content.
			settings.SizeToContent = System.Windows.SizeToContent.Manual;

			dynamic popup = await _windowManager.ShowDialogAsync(this, null, settings);

			return popup;
		}

		public event EventHandler<bool> RequestClose;

		protected virtual void OnRequestClose(bool dialogResult)
		{
			RequestClose?.Invoke(this, dialogResult);
		}
	}
}
