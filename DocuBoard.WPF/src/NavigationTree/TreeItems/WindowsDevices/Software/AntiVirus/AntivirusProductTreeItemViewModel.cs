/*
 * Represents a single antivirus product as a leaf in the navigation tree. A parent creates it
 * through IoC and calls Initialize with a product record before the node is shown. The display
 * text and the one-row grid come from that record, and Columns names the grid's properties.
 * Because DisplayText and Data read the product directly, a product must be set before either is
 * read.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software.AntiVirus
{
	/// <inheritdoc />
	public class AntivirusProductTreeItemViewModel : TreeItemViewModel
	{
		private AssetManagementAntivirusProductDTO _antivirusProduct;

		/// <inheritdoc />
		public AntivirusProductTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.AntivirusProducts);
		}

		/// <summary>
		/// Each binding name must match a property name of the anonymous row built in Data. A new
		/// array is built on each read.
		/// </summary>
		public override DisplayColumn[] Columns => new[]
		{
			new DisplayColumn(LocalizedStrings.AntivirusProductTreeItemViewModel_Aktiviert, "IsEnabled", width: 75),
			new DisplayColumn(LocalizedStrings.MonitoringDashboardViewModel_Aktuell, "IsUpToDate", width: 75),
			new DisplayColumn(LocalizedStrings.AntivirusProductTreeItemViewModel_ProduktName, "DisplayName", width: 450),
			new DisplayColumn(LocalizedStrings.AntivirusProductTreeItemViewModel_InstanzGuid, "InstanceGuid", width: 300),
		};

		public override IList<object> Data => new List<object>
		{
			new
			{
				// The row is rebuilt on every read of Data, so it always reflects the product
				// currently assigned.
				DisplayName = AntivirusProduct.DisplayName, 
				InstanceGuid = AntivirusProduct.InstanceGuid, 
				IsUpToDate = AntivirusProduct.GetIsUpToDate(), 
				IsEnabled = AntivirusProduct.GetIsEnabled()
			},
		};

		public override string DisplayText => AntivirusProduct.DisplayName;

		public AssetManagementAntivirusProductDTO AntivirusProduct
		{
			get => _antivirusProduct;
			// Besides AntivirusProduct, the setter also raises a change for DisplayText, because
			// that text is derived from the product and bound views would otherwise keep the old
			// name.
			set
			{
				_antivirusProduct = value;
				NotifyOfPropertyChange(nameof(AntivirusProduct));
				NotifyOfPropertyChange(() => DisplayText);
			}
		}

		/// <summary>
		/// Returns this so a caller can create and fill the node in one expression, as in
		/// IoC.Get&lt;AntivirusProductTreeItemViewModel&gt;().Initialize(x).
		/// </summary>
		public AntivirusProductTreeItemViewModel Initialize(AssetManagementAntivirusProductDTO product)
		{
			AntivirusProduct = product;
			return this;
		}
	}
}
