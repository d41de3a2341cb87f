using System.Windows.Controls;

namespace DocuBoard.WPF.Implementations.Wrapper
{
    /// <summary>
    /// Interaction logic for WrapperView.xaml.
    /// </summary>
    public partial class WrapperView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML markup.
        /// </summary>
        public WrapperView()
        {
            InitializeComponent();
        }
    }
}
