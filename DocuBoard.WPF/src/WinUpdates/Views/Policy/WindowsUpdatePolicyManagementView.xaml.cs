using DevExpress.Xpf.Core;
using Zenvirix.DevExpressControls.Interfaces;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy;

/// <summary>
/// Interaction logic for WindowsUpdatePolicyManagementView.xaml
/// </summary>
public partial class WindowsUpdatePolicyManagementView : UserControl
{
    public WindowsUpdatePolicyManagementView()
    {
        InitializeComponent();
    }

    private void LayoutGroup_OnSelectedTabChildChanged(object sender, ValueChangedEventArgs<FrameworkElement> e)
    {
        // Zunächst alle Ribbon aushängen
        MyRibbonControl.UnMerge();

        // Nun das Panel holen, dass das ribbonhaltige Element hat
        var tabItem = (TabGroup?.SelectedTabChild as LayoutGroup)?.Children.OfType<UIElement>().FirstOrDefault();
        // Nun das Content Item holen, dass das ribbonhaltige Element ist (hat immer ein Panel drin)
        var ribbonHavingElement = (tabItem as LayoutItem)?.Content;

        // Leaves nothing merged when the selected tab has no content item.
        if (ribbonHavingElement == null)
            return;

        // Und wenn es da ist, das Ribbon einhängen :)
        if (ribbonHavingElement is IHaveRibbonToMerge ribbonElement)
            MyRibbonControl.Merge(ribbonElement.Ribbon);
    }
}
