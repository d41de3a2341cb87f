/*
 * Builds the software branch under a Windows system node. Operating system and application
 * children are always added first. Then the DeviceClass of the enclosing system's device decides
 * which extra branches are added: services and drivers, OS features, or antivirus products. After
 * that, every child's data is loaded. DetailsRequested maps a grid row from Data back to the child
 * with the same name and selects it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Driver;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software.AntiVirus;
using Microsoft.Win32;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
	public class SoftwareRootTreeItemViewModel : TreeItemViewModel
	{
		/// <inheritdoc />
		public SoftwareRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.Software);
		}

		public override string DisplayText => LocalizedStrings.SoftwareRootTreeItemViewModel_Software;

		public override DisplayColumn[] Columns => new[]
		{
			new DisplayColumn(LocalizedStrings.FinalReportView_Bereich, "Name"),
		};

		public override IList<object> Data => Children.Select(f => (object)new { Name = f.DisplayText }).ToList();

		/// <inheritdoc />
		public override async Task LoadData()
		{
			// Finds the enclosing system node, whose Device decides the extra branches. When
			// Device is null, only the two fixed children are added.
			WindowsSystemTreeItemViewModel system = GetParent<WindowsSystemTreeItemViewModel>();

			Children.Add(IoC.Get<OperatingSystemTreeItemViewModel>());
			Children.Add(IoC.Get<ApplicationRootTreeItemViewModel>());
			if (system.Device != null)
			{
				// Services and drivers are added for every class except these three names. For
				// example, a class equal to nameof(RegistryHive.PerformanceData) skips them and
				// gets OS features below instead.
				if (system.Device.DeviceClass != nameof(RegistryHive.PerformanceData) 
				    && system.Device.DeviceClass != nameof(DataObjects.Arinfo.PdaArPerfobject) 
				    && system.Device.DeviceClass != nameof(DataObjects.Arinfo.PdaArSelftestCategories))
				{
					Children.Add(IoC.Get<ServiceRootTreeItemViewModel>());
					Children.Add(IoC.Get<DriverRootTreeItemViewModel>());
				}

				if (system.Device.DeviceClass == nameof(RegistryHive.PerformanceData))
				{
					Children.Add(IoC.Get<OsFeaturesRootTreeItemViewModel>());
				}

				// Matches only when DeviceClass equals the text "AntivirusProduct". The device's
				// I3D is passed so the root node can query that device's products.
				if (nameof(AntivirusProductTreeItemViewModel.AntivirusProduct).Equals(system.Device.DeviceClass))
				{
					Children.Add(IoC.Get<AntivirusProductsRootTreeItemViewModel>().Initialize(system.Device.I3D));
				}
			}

			// Runs after all children are added so that each one can load its own data.
			await ForceChildrenLoadData();
		}

		public override void DetailsRequested(object data)
		{
			// The row comes from Data and carries Name. The first child whose DisplayText equals
			// that Name is selected, and if none matches, the selection is left unchanged.
			var child = Children.FirstOrDefault(f => f.DisplayText == ((dynamic)data).Name);
			if (child == null) return;
			child.IsSelected = true;
		}
	}
}
