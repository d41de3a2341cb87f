/*
 * Code-behind whose only work is loading the view's XAML layout when it is constructed.
 */
using System.Windows.Controls;
using Bradefen.Controls.ImprintParser.ViewModels;

namespace Bradefen.Controls.ImprintParser.Views
{
    public partial class ImprintToAccountView : UserControl
    {
        public ImprintToAccountView()
        {
            this.InitializeComponent();
        }
    }
}
