using System.Windows.Controls;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    /// <summary>Interaction logic for LicenseManagementView.xaml</summary>
    public partial class LicenseManagementView : UserControl
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="T:DocuBoard.WPF.Views.LicenseManagement.LicenseManagementView" />
        ///     class.
        /// </summary>
        public LicenseManagementView()
        {
            // Loads the XAML tree; the named Caliburn.Micro controls (MyName, Save, Abort,
            // ActiveItem) bind by convention only after this runs.
            InitializeComponent();
        }
    }
}
