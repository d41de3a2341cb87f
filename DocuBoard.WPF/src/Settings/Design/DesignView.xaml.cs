/*
 * Code-behind for the design settings control: the constructor only loads its XAML layout.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Markup;
namespace DocuBoard.WPF.Views.Settings.Design {
    public partial class DesignView : UserControl {
        public DesignView() {
            InitializeComponent();
        }
    }
}
