/*
 * Code-behind for a XAML user control that exposes its root ribbon to outside code.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.Telephony.Log
{
    public partial class TelephonyCallLogView : UserControl
    {
        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => RootRibbonControl;

        public TelephonyCallLogView()
        {
            // Loads the markup; RootRibbonControl stays null until this runs.
            InitializeComponent();
        }
    }
}
