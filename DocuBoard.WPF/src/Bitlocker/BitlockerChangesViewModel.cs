/*
 * View model for a dialog that shows planned BitLocker changes for one device and applies them by
 * running a prepared script on that device with entered domain credentials. Initialize must run
 * first, because it supplies the device, script and target values that ApplyActions uses. The
 * device is updated, saved through the server service and the dialog closed with a true result
 * only if the script succeeds; otherwise the dialog stays open.
 */
using System;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Bitlocker;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.WPF.Views.Bitlocker
{
	public class BitlockerChangesViewModel : Screen
	{
		private readonly IAssetManagementServerService _serverService;
		private string _domain;

		private string _password;

		private string _plannedChanges;
		private string _username;

		public BitlockerChangesViewModel(IAssetManagementServerService serverService)
		{
			_serverService = serverService;
			ApplyActionsCommand = new DelegateCommand(ApplyActions);
			CancelCommand = new DelegateCommand(Cancel);
		}

		public ICommand<object> ApplyActionsCommand { get; set; }
		public ICommand<object> CancelCommand { get; set; }

		public string Script { get; set; }
		public AssetManagementDeviceDTO Device { get; set; }
		public AssetManagementBitlockerEncryptionMethod? EncryptionMethod { get; set; }
		public string BitlockerPassword { get; set; }

		/// <summary>
		/// Domain, Username and Password raise change notifications so bound input fields stay in
		/// sync, and they are read only when ApplyActions builds the helper.
		/// </summary>
		public string Domain
		{
			get => _domain;
			set => Set(ref _domain, value);
		}

		public string Username
		{
			get => _username;
			set => Set(ref _username, value);
		}

		public string Password
		{
			get => _password;
			set => Set(ref _password, value);
		}

		public string PlannedChanges
		{
			get => _plannedChanges;
			set => Set(ref _plannedChanges, value);
		}

		private void Cancel()
		{
			TryCloseAsync();
		}

		private async void ApplyActions()
		{
			var helper = new BL.Windows.Bitlocker.BitlockerManagementHelper(Domain, Username, Password);
			// The script runs against the device's DNS host name, so Device must already be set by
			// Initialize.
			var result = await helper.ExecuteScript(Device.DNSHostName, Script);

			if (result.IsSuccess)
			{
				Device.BitlockerEncryption = EncryptionMethod;
				Device.BitlockerPassword = BitlockerPassword;
				await _serverService.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest {Device = Device});
				await TryCloseAsync(true);
			}
		}

		internal void Initialize(AssetManagementDeviceDTO device, string script, string changes,
			AssetManagementBitlockerEncryptionMethod? bitlockerEncryption, string password)
		{
			EncryptionMethod = bitlockerEncryption;
			BitlockerPassword = password;
			Device = device;
			// The dialog title is the device's short name.
			DisplayName = Device.ShortName;
			Script = script;
			PlannedChanges = changes;
		}
	}
}
