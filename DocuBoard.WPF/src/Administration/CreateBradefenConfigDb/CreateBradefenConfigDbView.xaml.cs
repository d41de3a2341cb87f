using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Administration.CreateBradefenConfigDb
{
    /// <summary>
    /// Interaktionslogik für CreateBradefenConfigDb.xaml
    /// </summary>
    public partial class CreateBradefenConfigDbView
    {
        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        public CreateBradefenConfigDbView()
        {
            // Code-behind only loads the XAML.
            InitializeComponent();
        }
    }
}
