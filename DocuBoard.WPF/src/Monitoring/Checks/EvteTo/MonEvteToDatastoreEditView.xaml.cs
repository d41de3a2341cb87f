/*
 * Loads the datastore edit view and moves keyboard focus to SerialEdit so the serial number can be
 * typed right away.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.EvteTo
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MonEvteToDatastoreEditView.xaml
    /// </summary>
    public partial class MonEvteToDatastoreEditView : UserControl
    {
        public MonEvteToDatastoreEditView()
        {
            InitializeComponent();
            SerialEdit.Focus();
        }
    }
}
