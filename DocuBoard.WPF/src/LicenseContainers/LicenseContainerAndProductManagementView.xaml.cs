using System.Windows.Controls;

namespace DocuBoard.WPF.Views.LicenseContainers
{
    /// <summary>
    ///     Interaction logic for
    ///     <see
    ///         cref="T:DocuBoard.WPF.Views.LicenseContainers.LicenseContainerAndProductManagementView" />
    ///     .xaml
    /// </summary>
    public partial class LicenseContainerAndProductManagementView : UserControl
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see
        ///         cref="T:DocuBoard.WPF.Views.LicenseContainers.LicenseContainerAndProductManagementView" />
        ///     class.
        /// </summary>
        public LicenseContainerAndProductManagementView()
        {
            // Builds the XAML tree, including the named ribbon MyRibbon, before any binding or
            // lookup by name takes place.
            InitializeComponent();
        }

        /// <summary>
        /// Typed access to the DataContext; the cast throws if a different view model is bound.
        /// </summary>
        public LicenseContainerAndProductManagementViewModel ViewModel =>
            (LicenseContainerAndProductManagementViewModel) DataContext;
    }
}
