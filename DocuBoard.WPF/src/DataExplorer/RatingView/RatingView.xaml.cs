/*
 * Code-behind for the rating user control; it only loads the XAML content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.RatingView
{
    public partial class RatingView : UserControl
    {
        public RatingView()
        {
            InitializeComponent();
        }
    }
}
