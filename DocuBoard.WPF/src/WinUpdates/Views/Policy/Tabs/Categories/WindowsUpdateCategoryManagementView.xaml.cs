/*
 * Code-behind for a WPF user control that builds its XAML content and hands the ribbon declared
 * there to IHaveRibbonToMerge consumers.
 */
using DevExpress.Xpf.Ribbon;
using System.Windows.Controls;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Categories
{
    /// <summary>
    ///     Interaction logic for WindowsUpdateCategoryManagementView.xaml
    /// </summary>
    public partial class WindowsUpdateCategoryManagementView : UserControl, IHaveRibbonToMerge
    {
        public WindowsUpdateCategoryManagementView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MyRibbonControl is created by InitializeComponent, so this only returns the ribbon after
        /// the constructor has run.
        /// </summary>
        public RibbonControl Ribbon => MyRibbonControl;
    }
}
