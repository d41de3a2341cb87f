/*
 * Root tree node for diagrams that adds nothing to the base tree item; its get-only DisplayText is
 * never assigned, so it stays null.
 */
using Caliburn.Micro;
using DocuBoard.Common.Enums;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Diagrams
{
    public class DiagramRootTreeItemViewModel : TreeItemViewModel
    {
        public DiagramRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {

        }

        public override string DisplayText { get; }

    }
}
