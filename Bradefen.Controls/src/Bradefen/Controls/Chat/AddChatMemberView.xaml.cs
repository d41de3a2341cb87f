/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined layout, with no
 * other logic.
 */
using Microsoft.CSharp.RuntimeBinder;
using DevExpress.Xpf.Grid;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Bradefen.Controls.Chat
{
    public partial class AddChatMemberView : UserControl
    {
        public AddChatMemberView()
        {
            InitializeComponent();
        }
    }
}
