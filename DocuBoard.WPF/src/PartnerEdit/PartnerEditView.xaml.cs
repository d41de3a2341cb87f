using System.Windows;

namespace DocuBoard.WPF.Views.PartnerEdit
{
    /// <summary>
    /// Interaction logic for PartnerEditView.xaml
    /// </summary>
    public partial class PartnerEditView
    {
        /// <summary>
        /// Code-behind only loads the XAML; the bindings come from the view model.
        /// </summary>
        public PartnerEditView()
        {
            this.InitializeComponent();
        }
    }
}
