using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Util
{
    /// <summary>
    /// Interaction logic for TextBoxView.xaml
    /// </summary>
    public partial class TextBoxView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxView"/> class.
        /// </summary>
        public TextBoxView()
        {
            // Builds the controls declared in TextBoxView.xaml; named elements are null until this
            // runs.
            InitializeComponent();
        }
    }
}
