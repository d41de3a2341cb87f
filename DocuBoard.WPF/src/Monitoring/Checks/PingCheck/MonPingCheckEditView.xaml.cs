/*
 * Builds the ping check edit control from its markup and then gives keyboard focus to TargetEdit.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PingCheck {
    public partial class MonPingCheckEditView : UserControl {
        #region Ctor

        public MonPingCheckEditView() {
            InitializeComponent();
            TargetEdit.Focus();
        }

        #endregion
    }
}
