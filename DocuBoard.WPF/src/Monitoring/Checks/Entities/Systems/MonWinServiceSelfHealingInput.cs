/*
 * Binds the self-healing action of a Windows service check: whether to restart the service and
 * which service names it covers. Both are copied to and from the shared
 * WindowsServiceSelfHealingInput.
 */
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonWinServiceSelfHealingInput : MonSelfHealingInputBase
	{
		private bool _restartService;
		private BindableCollection<string> _windowsServiceNames;

		public MonWinServiceSelfHealingInput()
		{
			WindowsServiceNames = new BindableCollection<string>();
		}

		public bool RestartService
		{
			get => _restartService;
			set => Set(ref _restartService, value);
		}

		public BindableCollection<string> WindowsServiceNames
		{
			get => _windowsServiceNames;
			set => Set(ref _windowsServiceNames, value);
		}

		public override object ToRmmEntity()
		{
			// ToList gives the entity its own copy of the names, separate from the bound
			// collection.
			return new WindowsServiceSelfHealingInput()
			{
				RestartService = RestartService,
				WindowsServiceNames = WindowsServiceNames.ToList()
			};
		}

		public override void FromRmmEntity(object selfHealingInput)
		{
			WindowsServiceSelfHealingInput input = (WindowsServiceSelfHealingInput) selfHealingInput;
			RestartService = input.RestartService;
			// Always replaces the collection with a new instance. A null name list yields an empty
			// one, so WindowsServiceNames is not null after a load.
			WindowsServiceNames = new BindableCollection<string>(input.WindowsServiceNames ?? Enumerable.Empty<string>());
		}
	}
}
