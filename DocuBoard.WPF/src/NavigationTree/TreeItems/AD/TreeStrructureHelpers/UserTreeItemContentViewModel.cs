/*
 * Screen that lists AD users, holding them in a bindable collection built from the list given to
 * the constructor.
 */
using System.Collections.Generic;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

public class UserTreeItemContentViewModel : BaseADTreeItemContentViewModel
{
    private BindableCollection<ADUserViewModel> _treeItemContent;

    public UserTreeItemContentViewModel(IList<ADUserViewModel> treeItemContent)
    {
        // A new collection is created and filled from the argument, so the argument list itself is
        // not the collection the view binds to.
        TreeItemContent = new BindableCollection<ADUserViewModel>();
        TreeItemContent.AddRange(treeItemContent);
    }

    public BindableCollection<ADUserViewModel> TreeItemContent
    {
        get => _treeItemContent;
        set => Set(ref _treeItemContent, value);
    }
}
