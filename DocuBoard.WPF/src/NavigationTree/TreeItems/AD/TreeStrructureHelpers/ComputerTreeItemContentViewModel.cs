/*
 * Screen that lists AD computers, holding them in a bindable collection built from the list given
 * to the constructor.
 */
using System.Collections.Generic;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

public class ComputerTreeItemContentViewModel : BaseADTreeItemContentViewModel
{
    private BindableCollection<AdComputerViewModel> _treeItemContent;

    public ComputerTreeItemContentViewModel(IList<AdComputerViewModel> treeItemContent)
    {
        // A new collection is created and filled from the argument, so the argument list itself is
        // not the collection the view binds to.
        TreeItemContent = new BindableCollection<AdComputerViewModel>();
        TreeItemContent.AddRange(treeItemContent);
    }

    public BindableCollection<AdComputerViewModel> TreeItemContent
    {
        get => _treeItemContent;
        set => Set(ref _treeItemContent, value);
    }
}
