/*
 * Tree node for processes. Its content pane is a ProcessTreeViewModel built from this node, the
 * event aggregator, the window manager and a process service resolved through IoC.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.ProcessTreeView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Process
{
    public class ProcessRootTreeItemViewModel : TreeItemViewModel
    {

        private readonly IWindowManager _windowManager;

        public ProcessRootTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager) : base(eventAggregator)
        {
            _windowManager = windowManager;
            Image = new BitmapImage(ResourceLinks.Process);
        }

        public override string DisplayText => LocalizedStrings.ProcessTreeViewModel_CreateRibbon_Prozesse;


        /// <summary>
        /// The getter has no cache, so each access builds a new ProcessTreeViewModel and resolves
        /// the service again.
        /// </summary>
        public override object ContentViewModel => new ProcessTreeViewModel(this, _eventAggregator, _windowManager, IoC.Get<IAssetManagementProcessService>());
    }
}
