/*
 * Code-behind that only calls InitializeComponent to build the control's XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    public partial class BDCreateCompanyView : UserControl
    {
        public BDCreateCompanyView()
        {
            InitializeComponent();
        }
    }
}
