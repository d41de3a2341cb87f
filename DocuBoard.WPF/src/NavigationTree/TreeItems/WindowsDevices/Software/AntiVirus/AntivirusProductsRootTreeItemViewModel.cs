/*
 * Groups the antivirus products of one device under a single tree node. Initialize stores the
 * device key, and then LoadData asks the antivirus product service for that device's products. On
 * success it adds one product child per record, and on failure it shows an error message and adds
 * nothing. Data turns the children into grid rows that hold only their display text. Initialize
 * must run before LoadData, or nothing is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using DocuBoard.BL.Bradefen.AntiVirus;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software.AntiVirus
{
	/// <inheritdoc />
	public class AntivirusProductsRootTreeItemViewModel : TreeItemViewModel
	{
		/// <summary>
		/// Stays 0 until Initialize sets it, and LoadData treats 0 as no device.
		/// </summary>
		private int _deviceI3D;

		/// <inheritdoc />
		public AntivirusProductsRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.AntivirusProducts);
		}

		public override string DisplayText => LocalizedStrings.AntivirusProductsRootTreeItemViewModel_AntivirenProdukte;

		public override DisplayColumn[] Columns => new[]
		{
			new DisplayColumn(LocalizedStrings.AntivirusProductsRootTreeItemViewModel_Produkte, "Name", width: 600),
		};

		/// <summary>
		/// Gives one grid row per child, whose Name property matches the single "Name" column.
		/// </summary>
		public override IList<object> Data => Children.Select(f => (object)new { Name = f.DisplayText }).ToList();

		public AntivirusProductsRootTreeItemViewModel Initialize(int deviceI3D)
		{
			_deviceI3D = deviceI3D;
			return this;
		}

		/// <inheritdoc />
		public override async Task LoadData()
		{
			// Without a device key, the query is skipped and the node stays empty.
			if (_deviceI3D == 0) return;

			// The filter holds exactly one device key, so only products belonging to this device
			// are requested.
			Result<List<Bradefen.Data.WebServices.DocuBoard.AntiVirus.AssetManagementAntivirusProductDTO>> result = await IoC
				.Get<AssetManagementAntivirusProductService>()
				.GetAssetManagementAntivirusProducts(new AssetManagementAntivirusProductFilter
				{
					DeviceI3Ds = new List<int>
					{
						_deviceI3D
					}
				});
			if (result.IsError)
			{
				// The message is built from the localized format, a line break and the service's
				// error text. Returning here leaves Children unchanged.
				IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(string.Format(LocalizedStrings.AntivirusProductsRootTreeItemViewModel_LoadData_BeimLadenDerInstalliertenAntivirusProdukteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), nameof(AntiVirusText.AntivirusProductTreeItemViewModel_Antivirus), MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// Each record gets its own IoC-created node, initialized with that record. Children
			// are added without first clearing any existing ones.
			result.Data.ForEach(x => { Children.Add(IoC.Get<AntivirusProductTreeItemViewModel>().Initialize(x)); });
		}
	}
}
