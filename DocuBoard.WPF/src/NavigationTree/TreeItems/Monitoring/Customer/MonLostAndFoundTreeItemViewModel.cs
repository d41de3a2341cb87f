/*
 * Tree node that groups a customer's devices under three root children (Windows, Mac and Linux),
 * which Initialize creates. Its context-menu action first loads the children, then collects the
 * device I3Ds from every descendant and submits them to IMonitoringCheckService for immediate
 * check execution.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Commands.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Agent;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Windows;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer.Helper;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer
{
    public class MonLostAndFoundTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Set by Initialize and passed to each root child; it stays 0 until Initialize runs.
        /// </summary>
        private int _customerI3D;

        public MonLostAndFoundTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.MonLostAndFound16);

            ContextMenu.Add(new Abstractions.ContextMenu.MenuItemViewModel(SetDeviceForImmediateExecution, LocalizedStrings.MonDeviceTreeItemViewModel_AlleChecksSofortAusführen, new BitmapImage(ResourceLinks.MonRestart16)));
        }

        public override string DisplayText => LocalizedStrings.MonLostAndFoundTreeItemViewModel_Fundbüro;

        /// <summary>
        /// Returns this so the call can chain onto IoC.Get; Children is not cleared, so a second
        /// call adds three more roots.
        /// </summary>
        public MonLostAndFoundTreeItemViewModel Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;

            // The same view-model type serves all three roots; the kind argument selects the
            // operating system.
            Children.Add(IoC.Get<MonWinRootTreeItemViewModel>().Initialize(_customerI3D, null, MonRootTreeItemKind.Windows));
            Children.Add(IoC.Get<MonWinRootTreeItemViewModel>().Initialize(_customerI3D, null, MonRootTreeItemKind.Mac));
            Children.Add(IoC.Get<MonWinRootTreeItemViewModel>().Initialize(_customerI3D, null, MonRootTreeItemKind.Linux));

            return this;
        }

        /// <summary>
        /// Async void adapter so the menu item can take a parameterless callback; code that needs
        /// to await uses the Task version.
        /// </summary>
        private async void SetDeviceForImmediateExecution()
        {
            await SetDeviceForImmediateExecutionAsync();
        }

        public async Task SetDeviceForImmediateExecutionAsync()
        {
            // Awaited first so the recursive walk below sees the loaded device nodes.
            await ForceChildrenLoadData();

            // Walks all descendants through Children and keeps only device nodes; roots holding 2,
            // 0 and 1 devices yield three I3Ds.
            var deviceI3Ds = this.Children.GetAllRecursive(t => t.Children).OfType<MonDeviceTreeItemViewModel>().Select(deviceTreeItem => deviceTreeItem.Device.I3D).ToList();

            await IoC.Get<IMonitoringCheckService>().AddMonitoringDevicesForImmediateCheckExecution(deviceI3Ds);
        }
    }
}
