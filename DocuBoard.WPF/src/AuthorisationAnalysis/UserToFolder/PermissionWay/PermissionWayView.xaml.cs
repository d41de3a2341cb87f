/*
 * A user control that hosts a PermissionWayViewModel on its inner grid and feeds it from the
 * ShareTreeItem dependency property. When the property changes, the item and its
 * FilteredPermissionWays are pushed into the view model. The control also listens to the item's
 * PropertyChanged and pushes again whenever FilteredPermissionWays changes.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.PermissionWay
{
/// <summary>
/// Interaction logic for PermissionWayView.xaml
/// </summary>
public partial class PermissionWayView : UserControl
{
  public PermissionWayView()
  {
    InitializeComponent();
    // The view model sits on the grid, not on the control, and the ViewModel property reads it
    // back from there.
    PermissionWayViewGrid.DataContext = new PermissionWayViewModel();
  }

  public static readonly DependencyProperty ShareTreeItemProperty = DependencyProperty.Register(
    "ShareTreeItem", typeof (ShareTreeItem), typeof (PermissionWayView),
    new FrameworkPropertyMetadata(OnItemsSourceChanged));

  public ShareTreeItem ShareTreeItem
  {
    get => (ShareTreeItem) GetValue(ShareTreeItemProperty);
    set => SetValue(ShareTreeItemProperty, value);
  }

  private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
  {
    // Raising the change for the same instance is ignored, so the view model is not reset
    // needlessly.
    if (e.OldValue != e.NewValue)
    {
      PermissionWayView genericListView = (PermissionWayView) d;
      genericListView.OnItemsSourceChanged();
    }
  }

  private void OnItemsSourceChanged()
  {
    // ViewModel is null when the grid's DataContext has been replaced by something that is not a
    // PermissionWayViewModel.
    if (ViewModel == null)
    {
      return;
    }

    if (ShareTreeItem != null)
    {
      // Removing the handler before adding it keeps one subscription when the same item's handler
      // is attached again.
      ShareTreeItem.PropertyChanged -= ShareTreeItemOnPropertyChanged;
      ShareTreeItem.PropertyChanged += ShareTreeItemOnPropertyChanged;
    }

    // ShareTreeItem must be set before PermissionWays, because the PermissionWays setter reads
    // ShareTreeItem while building the chain and filtering permissions.
    ViewModel.ShareTreeItem = ShareTreeItem;
    ViewModel.PermissionWays = ShareTreeItem?.FilteredPermissionWays;
  }

  private void ShareTreeItemOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
  {
    // Changes to any other property of the item are ignored.
    if (propertyChangedEventArgs.PropertyName == nameof(ShareTreeItem.FilteredPermissionWays))
    {
      ViewModel.ShareTreeItem = ShareTreeItem;
      ViewModel.PermissionWays = ShareTreeItem?.FilteredPermissionWays;
    }
  }

  public PermissionWayViewModel ViewModel => PermissionWayViewGrid.DataContext as PermissionWayViewModel;
}
}
