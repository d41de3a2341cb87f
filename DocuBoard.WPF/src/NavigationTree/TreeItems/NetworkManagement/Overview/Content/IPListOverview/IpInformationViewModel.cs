/*
 * Shows the network devices discovered for a customer and lets the user delete entries, or set a
 * custom name, type or note on one of them, through the network discovery service. Initialize
 * fills the bound collection in ascending IP order, stores the discovery objects and creates the
 * four commands, so the commands stay null until it is called. Each edit command fetches the
 * current object by its I3D and opens the input dialog with a callback that writes into that
 * object. It then saves the object with the matching service call and, on success, patches the
 * affected rows in IpInformation instead of reloading. Service failures are shown through the
 * message manager.
 */
using TaldaLia.Bradefen.WebServices.Core.Contracts.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview.CustomName;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Util.Extensions;
using IWindowManager = Caliburn.Micro.IWindowManager;
using MessageBoxImage = System.Windows.MessageBoxImage;
using Screen = Caliburn.Micro.Screen;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview
{
	public class IpInformationViewModel : Screen
	{
		private readonly IAssetManagementNetworkDiscoveryObjectService _networkDiscoveryService;
		
		private readonly IMessageManager _messageManager;

		private readonly IWindowManager _windowManager;

		/// <summary>
		/// Holds the discovery list passed to Initialize; AddCustomType takes the existing custom
		/// type choices from it.
		/// </summary>
		private List<AssetManagementNetworkDiscoveryObjectDTO> _networkDiscovery;

		private BindableCollection<IPInformationModel> _ipInformation;

		private int _customerI3D;

		private int? _customerSiteI3D;
		
		/// <summary>
		/// Services are resolved through Caliburn's IoC locator, and the selection list starts
		/// empty so the command predicates have a list to read before any selection is set.
		/// </summary>
		public IpInformationViewModel()
		{

			_networkDiscovery = new List<AssetManagementNetworkDiscoveryObjectDTO>();
			SelectedIpInformationList = new List<IPInformationModel>();
			IpInformation = new BindableCollection<IPInformationModel>();
			
			_networkDiscoveryService = IoC.Get<IAssetManagementNetworkDiscoveryObjectService>();
			_messageManager = IoC.Get<IMessageManager>(); _windowManager = IoC.Get<IWindowManager>();
		}

		public BindableCollection<IPInformationModel> IpInformation
		{
			get => _ipInformation;
			set => this.Set(ref _ipInformation, value);
		}

		public IPInformationModel SelectedIpInformation { get; set; }
		
		public List<IPInformationModel> SelectedIpInformationList { get; set; }

		public void Initialize(List<IPInformationModel> ipInformations, int customerI3D, int? customerSiteI3D, List<AssetManagementNetworkDiscoveryObjectDTO> networkDiscovery)
		{
			IpInformation.Clear();
			// The rows are sorted on a copy, so the caller's list keeps its own order.
			IpInformation.AddRange(SortIpList(ipInformations));
			_customerI3D = customerI3D;
			_customerSiteI3D = customerSiteI3D;
			_networkDiscovery = networkDiscovery;
			// All is true on an empty sequence, so an empty selection also enables this command,
			// as does any selection whose rows all have an I3D above zero.
			DeleteCommand = new AsyncCommand(Delete, () => SelectedIpInformationList.EmptyIfNull().All(x => x.I3D > 0));
			// Name, type and note editing share one predicate, so each of them needs exactly one
			// selected row with a positive I3D.
			AddCustomNameCommand = new AsyncCommand(AddCustomName, CanAddCustomName);
			AddCustomTypeCommand = new AsyncCommand(AddCustomType, CanAddCustomName);
			AddNoteCommand = new AsyncCommand(AddNote, CanAddCustomName);
		}

		/// <summary>
		/// Returns true only when exactly one row is selected and its I3D is above zero; no rows,
		/// two or more rows, or an I3D of zero or below give false.
		/// </summary>
		private bool CanAddCustomName()
		{
			if (SelectedIpInformationList?.Count == 1)
			{
				return SelectedIpInformationList?.FirstOrDefault()?.I3D > 0;
			}

			return false;
		}

		private async Task Delete()
		{
			// A single row is confirmed by its device name and deleted with one call; several rows
			// are listed together in one prompt.
			if (SelectedIpInformationList.Count == 1)
			{
				var result = DXMessageBox.Show(
					string.Format(LocalizedStrings.IpInformationViewModel_Delete_Folgendes_Geraet_loeschen, SelectedIpInformationList.First().DeviceName),
					LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
					MessageBoxImage.Exclamation);

				if (result != MessageBoxResult.Yes)
				{
					return;
				}

				// The filter carries a one-element I3D list built from the selected row.
				var deleteResult = await _networkDiscoveryService.DeleteAssetManagementNetworkDiscoveryObjectsByFilter(
					new AssetManagementNetworkDiscoveryObjectFilter()
					{
						I3Ds = SelectedIpInformationList.First().I3D.ObjectToList()
					});

				if (deleteResult.IsSuccess)
				{
					// The row leaves the bound collection only after the service reports success,
					// so a failed delete keeps it visible.
					IpInformation.RemoveWhere(x => x.I3D == SelectedIpInformationList.First().I3D);
				}
			}
			else
			{
				var result = DXMessageBox.Show(
					string.Format(LocalizedStrings.IpInformationViewModel_Goegeln, string.Join("\n",
						SelectedIpInformationList.Select(x => x.DeviceName))),
					LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
					MessageBoxImage.Exclamation);

				if (result != MessageBoxResult.Yes)
				{
					return;
				}

				var i3dsToRemove = new List<int>();

				// Each row is deleted by its own awaited call, one after another, and a failed
				// call does not stop the remaining ones.
				foreach (var selectedIpInformation in SelectedIpInformationList)
				{
					var deleteResult = await _networkDiscoveryService.DeleteAssetManagementNetworkDiscoveryObjectsByFilter(
						new AssetManagementNetworkDiscoveryObjectFilter()
						{
							I3Ds = selectedIpInformation.I3D.ObjectToList()
						});

					if (deleteResult.IsSuccess)
					{
						i3dsToRemove.Add(selectedIpInformation.I3D);
					}
				}

				// Only rows whose delete succeeded are removed; for example, if I3Ds 4, 7 and 9
				// are selected and the call for 7 fails, row 7 stays in the list.
				if (i3dsToRemove.Any())
				{
					IpInformation.RemoveWhere(x => i3dsToRemove.Any(y => x.I3D == y));
				}
			}
		}

		private async Task AddCustomName()
		{
			// Runs only after CanAddCustomName held, so First returns the single selected row.
			var i3d = SelectedIpInformationList.First().I3D;

			// The object is fetched from the service rather than built from the row, so the later
			// save sends the fetched fields with the new name set on them.
			var networkDiscoveryObjectResult = await _networkDiscoveryService.GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter()
			{
				I3Ds = i3d.ObjectToList()
			});

			// A failed call and an empty result both end here; the service message is shown when
			// it has text, otherwise a not-found text formatted with the I3D.
			if (!networkDiscoveryObjectResult.IsSuccess || networkDiscoveryObjectResult.Data?.FirstOrDefault() is null)
			{
				_messageManager.ShowError(string.IsNullOrWhiteSpace(networkDiscoveryObjectResult.Message)
					? string.Format(LocalizedStrings.IpInformationViewModel_Device_not_found, i3d)
					: networkDiscoveryObjectResult.Message,
					LocalizedStrings.Navigation_Inventory_Inventory, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			var dto = networkDiscoveryObjectResult.Data.First();

			// The callback writes straight into the fetched DTO, so once the dialog closes,
			// dto.CustomName already holds the entered text.
			var viewModel = new AddCustomNameViewModel(LocalizedStrings.IpInformationViewModel_AddCustomName_Neuer_Name, false)
				.Initialize(x => { dto.CustomName = x; }
				);

			var result = await _windowManager.ShowDialogAsync(viewModel, null, Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(450, 90, 300, 90));

			// A null or false dialog result means the user did not confirm, and nothing is saved.
			if (!(result ?? false))
			{
				return;
			}

			// A blank name is not sent to the service.
			if (string.IsNullOrWhiteSpace(dto.CustomName))
			{
				return;
			}

			var renameResult = await _networkDiscoveryService.SetCustomName(dto);

			if (!renameResult.IsSuccess)
			{
				_messageManager.ShowError(renameResult.Message, LocalizedStrings.Navigation_Inventory_Inventory,
					MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// Every row with this I3D gets the saved custom name as its DeviceName, without a
			// reload.
			IpInformation.Where(x => x.I3D == i3d).ForEach(x => x.DeviceName = dto.CustomName);
		}

		private async Task AddCustomType()
		{
			var i3d = SelectedIpInformationList.First().I3D;

			var networkDiscoveryObjectResult = await _networkDiscoveryService.GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter()
			{
				I3Ds = i3d.ObjectToList()
			});

			if (!networkDiscoveryObjectResult.IsSuccess || networkDiscoveryObjectResult.Data?.FirstOrDefault() is null)
			{
				_messageManager.ShowError(string.IsNullOrWhiteSpace(networkDiscoveryObjectResult.Message)
					? string.Format(LocalizedStrings.IpInformationViewModel_Device_not_found, i3d)
					: networkDiscoveryObjectResult.Message,
					LocalizedStrings.Navigation_Inventory_Inventory, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// Builds the dialog's choices from the stored discovery list, taking one entry per
			// distinct CustomType value.
			var customTypes = _networkDiscovery.DistinctBy(x => x.CustomType).Select(y => y.CustomType).ToList();
			var dto = networkDiscoveryObjectResult.Data.First();
			// The true flag marks the dialog as a type change, and only this overload fills its
			// CustomTypes list.
			var viewModel = new AddCustomNameViewModel(LocalizedStrings.IpInformationViewModel_CustomType_Neuer_Typ, true)
				.Initialize(customTypes,
				x => { dto.CustomType = x; }
				);

			var result = await _windowManager.ShowDialogAsync(viewModel, null, Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(450, 90, 300, 90));

			if (!(result ?? false))
			{
				return;
			}

			// The value that the dialog callback wrote into dto.CustomType is saved as it stands.
			var setCustomTypeResult = await _networkDiscoveryService.SetCustomType(dto);

			if (!setCustomTypeResult.IsSuccess)
			{
				_messageManager.ShowError(setCustomTypeResult.Message, LocalizedStrings.Navigation_Inventory_Inventory,
					MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// On success, every row with this I3D shows the new type.
			IpInformation.Where(x => x.I3D == i3d).ForEach(x => x.CustomType = dto.CustomType);
		}

		private async Task AddNote()
		{
			var i3d = SelectedIpInformationList.First().I3D;

			var networkDiscoveryObjectResult = await _networkDiscoveryService.GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter()
			{
				I3Ds = i3d.ObjectToList()
			});

			if (!networkDiscoveryObjectResult.IsSuccess || networkDiscoveryObjectResult.Data?.FirstOrDefault() is null)
			{
				_messageManager.ShowError(string.IsNullOrWhiteSpace(networkDiscoveryObjectResult.Message)
					? string.Format(LocalizedStrings.IpInformationViewModel_Device_not_found, i3d)
					: networkDiscoveryObjectResult.Message,
					LocalizedStrings.Navigation_Inventory_Inventory, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			var dto = networkDiscoveryObjectResult.Data.First();

			// Reuses the same input dialog with the note label; the callback stores the text in
			// dto.Note.
			var viewModel = new AddCustomNameViewModel(LocalizedStrings.Notiz_Person_Notiz, false)
				.Initialize(x => { dto.Note = x; }
				);

			var result = await _windowManager.ShowDialogAsync(viewModel, null, Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(450, 90, 300, 90));

			if (!(result ?? false))
			{
				return;
			}

			// SetNote sends the whole fetched DTO with its Note replaced.
			var renameResult = await _networkDiscoveryService.SetNote(dto);

			if (!renameResult.IsSuccess)
			{
				_messageManager.ShowError(renameResult.Message, LocalizedStrings.Navigation_Inventory_Inventory,
					MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// On success, every row with this I3D gets the saved note.
			IpInformation.Where(x => x.I3D == i3d).ForEach(x => x.Note = dto.Note);
		}
		
		public ICommand DeleteCommand { get; set; }
		
		public ICommand AddCustomNameCommand { get; set; }
		
		public ICommand AddCustomTypeCommand { get; set; }

		public ICommand AddNoteCommand { get; set; }

		/// <summary>
		/// Performs an exchange sort, ascending by IPAddress with the &gt; operator, on an array
		/// copy; the work grows with the square of the row count, and rows with equal addresses can
		/// change their relative order. For example, addresses 3, 1, 2: at i = 0, 3 &gt; 1 swaps to
		/// 1, 3, 2 and 1 &gt; 2 does not swap; at i = 1, 3 &gt; 2 swaps to 1, 2, 3.
		/// </summary>
		private List<IPInformationModel> SortIpList(List<IPInformationModel> ipInformationModels)
		{
			var array = ipInformationModels.ToArray();
			var count = array.Length;
			// Temporary holder for the swap, declared once outside the loops.
			IPInformationModel ipInformationModel = null;
			for (var i = 0; i < count; i++)
			for (var j = i + 1; j < count; j++)
				if (array[i].IPAddress > array[j].IPAddress)
				{
					ipInformationModel = array[i];
					array[i] = array[j];
					array[j] = ipInformationModel;
				}

			return array.ToList();
		}
	}
}
