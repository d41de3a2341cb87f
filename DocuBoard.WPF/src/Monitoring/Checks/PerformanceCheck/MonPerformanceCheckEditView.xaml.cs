/*
 * Builds the performance check edit control from its markup, then moves keyboard focus to the
 * CpuWarningEdit field.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PerformanceCheck {
    public partial class MonPerformanceCheckEditView : UserControl {
        #region Ctor

        public MonPerformanceCheckEditView() {
            InitializeComponent();
            CpuWarningEdit.Focus();
        }

        #endregion
    }
}
