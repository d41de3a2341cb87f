/*
 * Code-behind that only loads the XAML layout of this view; it contains no logic of its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Util
{
    /// <summary>
    ///     Interaktionslogik für SetCheckOkResultView.xaml
    /// </summary>
    public partial class SetCheckOkResultView : UserControl
    {
        public SetCheckOkResultView()
        {
            InitializeComponent();
        }
    }
}
