/*
 * Loads the Windows updates recorded for the enclosing device and turns each one into a
 * PatchTreeItemViewModel child. LoadData builds a broad filter for the device's I3D and calls the
 * update service. On success it wraps each returned DTO in a WindowsUpdateOverviewModel that the
 * child keeps. Data reads those models back from Children, so the grid rows and the child nodes
 * share the same objects. That lets DetailsRequested find the child for a clicked row by reference
 * and select it.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WinUpdates.Converter;
using DocuBoard.WPF.Views.WinUpdates.Models;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
	public class PatchRootTreeItemViewModel : TreeItemViewModel
	{
		private readonly IWindowsUpdateService _windowsUpdateService;
		/// <summary>
		/// The converters are created once and reused on every Columns read, since Columns builds a
		/// new array each time.
		/// </summary>
		private readonly IValueConverter _installStatusConverter;
		private readonly IValueConverter _rebootBehaviorConverter;

		public PatchRootTreeItemViewModel(IEventAggregator eventAggregator, IWindowsUpdateService windowsUpdateService) : base(eventAggregator)
		{
			_windowsUpdateService = windowsUpdateService;
			_installStatusConverter = new InstallStatusToLocalizableStringConverter();
			_rebootBehaviorConverter = new InstallationRebootBehaviorToLocalizableStringConverter();
			Image = new BitmapImage(ResourceLinks.Patches);
		}

		public override string DisplayText => LocalizedStrings.WindowsUpdateRootTreeItemViewModel_Updates;

		public override DisplayColumn[] Columns =>
			new[]
			{

				new DisplayColumn(LocalizedStrings.UpdateGridVm_Title, nameof(WindowsUpdateOverviewModel.Title)),

				new DisplayColumn(LocalizedStrings.UpdateGridVm_Language, nameof(WindowsUpdateOverviewModel.Languages)),

				new DisplayColumn(LocalizedStrings.UpdateGridVm_State, nameof(WindowsUpdateOverviewModel.InstallStatus),
					converter: _installStatusConverter),

				new DisplayColumn(LocalizedStrings.Beschreibung, nameof(WindowsUpdateOverviewModel.Description)),

				new DisplayColumn(LocalizedStrings.UpdateGridVm_UpdateType, nameof(WindowsUpdateOverviewModel.CategoryNames)),

				new DisplayColumn(LocalizedStrings.UpdateGridVm_RebootBehavior, nameof(WindowsUpdateOverviewModel.IBRebootBehavior),
					converter: _rebootBehaviorConverter),

				new DisplayColumn(LocalizedStrings.UpdateGridVm_KbNr, nameof(WindowsUpdateOverviewModel.KBArticle))
			};

		public override IList<object> Data =>
			Children.OfType<PatchTreeItemViewModel>().Select(f => f.WindowsUpdateOverview).ToList<object>();

		public override async Task LoadData()
		{
			var deviceTreeItem = this.GetParent<WindowsSystemTreeItemViewModel>();
			if (deviceTreeItem == null) return;

			// The filter lists every install state and sets every policy flag to true, so the
			// query is not narrowed by state or policy; only the device I3D limits it.
			var filter = new FilteredWindowsUpdateRequest
			{
				DeviceI3Ds = deviceTreeItem.Device.I3D.ObjectToList(),
				InstallStates = new List<WindowsUpdateInstallState>
				{
					WindowsUpdateInstallState.Pending,
					WindowsUpdateInstallState.Installed,
					WindowsUpdateInstallState.NotInstalled,
					WindowsUpdateInstallState.Failed
				},
				Automatic = true,
				Manual = true,
				Ignore = true,
				UpdatesWithoutPolicy = true,
				UpdatesWithInactivePolicy = true
			};

			var result = await _windowsUpdateService.GetFilteredUpdateDeviceData(filter, default);

			// On error the failure is logged with the device I3D and the service message, and
			// Children is left as it was.
			if (result.IsError)
			{
				DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(LocalizedStrings.PatchRootTreeItemView_Error, deviceTreeItem.Device.I3D, result.Message), result.Exception);
				return;
			}

			// Children are appended without being cleared first, so each LoadData call adds one
			// node per returned DTO.
			foreach (var windowsUpdateDeviceDto in result.Data)
			{
				var model = new WindowsUpdateOverviewModel(windowsUpdateDeviceDto);
				// Initialize returns the same instance, so the resolved item can be set up and
				// added in one expression.
				var patchItem = IoC.Get<PatchTreeItemViewModel>().Initialize(model);
				Children.Add(patchItem);
			}
		}

		public override void DetailsRequested(object data)
		{
			// data is compared by reference, so it must be the same model instance that Data
			// returned; any other object finds no child and nothing is selected.
			var patchItem = Children.OfType<PatchTreeItemViewModel>().FirstOrDefault(f => f.WindowsUpdateOverview == data);
			if (patchItem == null) return;
			patchItem.IsSelected = true;
		}
	}
}
