/*
 * WPF user control code-behind; all content and layout come from the XAML.
 */
using DevExpress.Xpf.Grid;
using System.Windows.Controls;

namespace Bradefen.Controls.Chat
{
    /// <summary>
    /// Interaktionslogik für ChatMessageInfoView.xaml
    /// </summary>
    public partial class ChatMessageInfo : UserControl
    {
        public ChatMessageInfo()
        {
            // Loads that XAML; omitting it leaves the control empty.
            InitializeComponent();
        }
    }
}
