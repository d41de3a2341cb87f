/*
 * Tree node with a fixed label that shows a diagram view model as its content pane.
 */
using Caliburn.Micro;
using DocuBoard.Common.Enums;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Diagrams;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Diagrams
{
    public class DiagramTreeItemViewModel : TreeItemViewModel
    {
        private DxDiagramViewModel _viewModel;

        public DiagramTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Diagramm);
        }

        public override string DisplayText => "DIAGRAM";

        public override object ContentViewModel
        {
            get
            {
                if (_viewModel == null)
                {
                    // Created through IoC on the first read and reused on every later read.
                    _viewModel = IoC.Get<DxDiagramViewModel>();
                }

                // Initialize starts without being awaited on every read, including reads after the
                // first, so callers get the view model before its initialization finishes.
                _viewModel.Initialize().Forget();
                return _viewModel;
            }
        }
    }
}
