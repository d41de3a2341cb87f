using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Dialogs
{
    /// <summary>
    ///     Interaction logic for SelectApplicationView.xaml
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    public partial class SelectApplicationView : UserControl
    {
        /// <summary>
        /// Creates the controls declared in SelectApplicationView.xaml.
        /// </summary>
        public SelectApplicationView()
        {
            // ReSharper disable once VirtualMemberCallInConstructor
            InitializeComponent();
        }
    }
}
