/*
 * Binds a Windows service check: a list of service names and a flag for all autostart services,
 * copied to and from the shared WindowsServiceCheckInput.
 */
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonWinServiceCheckInput : MonCheckInputBase
	{
		private BindableCollection<string> _windowsServiceNames;
		private bool _allAutostartServices;

		public MonWinServiceCheckInput()
		{
			WindowsServiceNames = new BindableCollection<string>();
		}

		public MonWinServiceCheckInput(WindowsServiceCheckInput input) : this()
		{
			FromRmmEntity(input);
		}

		public BindableCollection<string> WindowsServiceNames
		{
			get => _windowsServiceNames;
			set => Set(ref _windowsServiceNames, value);
		}

		public bool AllAutostartServices
		{
			get => _allAutostartServices;
			set => Set(ref _allAutostartServices, value);
		}

		public override object ToRmmEntity()
		{
			// ToList copies the names, so later edits to the bound collection do not change the
			// returned entity.
			return new WindowsServiceCheckInput()
			{
				WindowsServiceNames = WindowsServiceNames.ToList(),
				AllAutostartServices = AllAutostartServices
			};
		}

		public override void FromRmmEntity(object checkInput)
		{
			// A null name list leaves the current collection in place. That is the constructor's
			// empty one or names from an earlier load. Otherwise a new instance replaces it.
			if (((WindowsServiceCheckInput)checkInput).WindowsServiceNames != null)
			{
				WindowsServiceNames = new BindableCollection<string>(((WindowsServiceCheckInput)checkInput).WindowsServiceNames);
			}
			// The entity's flag is nullable, and null reads as false.
			AllAutostartServices = ((WindowsServiceCheckInput) checkInput).AllAutostartServices.GetValueOrDefault();
		}
	}
}
