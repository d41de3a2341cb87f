/*
 * Code-behind that opens the add-operating-system flyout beside the clicked bar item and closes it
 * again from the flyout's button.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectOperatingSystems;

public partial class DriverDepotSelectOperatingSystemsView : UserControl
{
    public DriverDepotSelectOperatingSystemsView()
    {
        InitializeComponent();
    }

    private void FlyoutAddOperatingSystemBtn_OnClick(object sender, RoutedEventArgs e)
    {
        AddOperatingSystemFlyout.IsOpen = false;
    }

    private void OpenAddOperatingSysetmFlyout_OnClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
    {
        // The clicked link's control becomes the flyout anchor; a control that isn't a UIElement
        // leaves the target null.
        AddOperatingSystemFlyout.PlacementTarget = e.Link.LinkControl as UIElement;
        AddOperatingSystemFlyout.IsOpen = true;
    }
}
