/*
 * Code-behind for the shortcuts view, which only loads its XAML-defined component tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent.AgentShortcuts
{
    public partial class AgentShortcutsView : UserControl
    {
        public AgentShortcutsView()
        {
            InitializeComponent();
        }
    }
}
