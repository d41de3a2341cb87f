/*
 * Wraps a device and its operating system for job assignment, with a selectable flag that raises
 * PropertyChanged whenever it is set.
 */
#region Using Directives

using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Annotations;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TaldaLia.Bradefen.WebServices.Entities;

#endregion

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.DeploymentJobManagement.AssignJobToDevices.Entity
{
	public class DeploymentJobDevice : INotifyPropertyChanged
	{
		#region Fields

		private bool _isSelected;

		#endregion

		#region Constructors

		public DeploymentJobDevice(AssetManagementDeviceDTO device, AssetManagementOSDTO operatingSystem)
		{
			Device = device;
			OperatingSystem = operatingSystem;
		}

		#endregion

		#region Properties

		public bool IsSelected
		{
			get => _isSelected;
			set
			{
				// There is no equality check, so assigning the same value still raises a
				// notification.
				_isSelected = value;
				OnPropertyChanged();
			}
		}

		public AssetManagementDeviceDTO Device { get; private set; }

		public AssetManagementOSDTO OperatingSystem { get; private set; }

		/// <summary>
		/// Falls back to 0 when Device is null.
		/// </summary>
		public int I3D => Device?.I3D ?? 0;

		#endregion

		#region Events

		public event PropertyChangedEventHandler? PropertyChanged;

		#endregion

		#region Methods

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
		{
			// The null-conditional invoke means that raising the event with no subscribers does
			// nothing.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
