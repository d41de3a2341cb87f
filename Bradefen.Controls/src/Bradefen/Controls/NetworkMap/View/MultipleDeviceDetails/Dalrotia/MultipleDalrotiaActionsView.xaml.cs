/*
 * Code-behind for a view with three buttons, each opening its own status flyout for guard, mail
 * guard or web guard next to the button that was clicked.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using DevExpress.Xpf.Editors.Flyout;
using DevExpress.Xpf.Editors.Flyout.Native;

namespace Bradefen.Controls.NetworkMap.View.MultipleDeviceDetails.Dalrotia;

/// <summary>
/// Interaktionslogik für MultipleDalrotiaActionsView.xaml
/// </summary>
public partial class MultipleDalrotiaActionsView
{
    public MultipleDalrotiaActionsView()
    {
        this.InitializeComponent();
    }

    private void GuardButton_OnClick(object sender, RoutedEventArgs e)
    {
        if (!(sender is FrameworkElement element))
        {
            return;
        }

        // The flyout is re-anchored on every click, so the clicked element decides where it
        // appears; a sender that is not a FrameworkElement opens nothing.
        GuardStatusFlyout.PlacementTarget = element;
        GuardStatusFlyout.IsOpen = true;
    }

    private void MailGuardButton_OnClick(object sender, RoutedEventArgs e)
    {
        if (!(sender is FrameworkElement element))
        {
            return;
        }

        MailGuardStatusFlyout.PlacementTarget = element;
        MailGuardStatusFlyout.IsOpen = true;
    }

    private void WebGuardButton_OnClick(object sender, RoutedEventArgs e)
    {
        if (!(sender is FrameworkElement element))
        {
            return;
        }

        WebGuardStatusFlyout.PlacementTarget = element;
        WebGuardStatusFlyout.IsOpen = true;
    }
}
