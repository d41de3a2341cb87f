using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SmartCheck
{
    /// <summary>
    /// Interaction logic for MonSmartCheckEditView.xaml
    /// </summary>
    public partial class MonSmartCheckEditView : UserControl
    {
        #region Constructor

        public MonSmartCheckEditView()
        {
            // This view keeps no logic of its own; everything it shows comes through bindings to
            // the view model.
            InitializeComponent();
        }

        #endregion
    }
}
