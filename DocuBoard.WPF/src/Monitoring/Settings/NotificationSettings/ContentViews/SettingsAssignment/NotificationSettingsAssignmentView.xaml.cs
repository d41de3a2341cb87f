/*
 * Code-behind that loads the XAML layout and hands out the ribbon declared there, named
 * MyRibbonControl, through the Ribbon property that IHaveRibbonToMerge requires, so other code can
 * reach it without knowing the markup.
 */
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment {
    /// <summary>
    /// Interaction logic for NotificationSettingsAssignmentView.xaml
    /// </summary>
    public partial class NotificationSettingsAssignmentView : UserControl, IHaveRibbonToMerge {
        #region constructor

        public NotificationSettingsAssignmentView() {
            InitializeComponent();
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// Returns the field that InitializeComponent fills from the XAML, so it is null if read
        /// before the constructor has run.
        /// </summary>
        public RibbonControl Ribbon => MyRibbonControl;
        #endregion properties
    }
}
