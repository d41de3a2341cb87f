/*
 * Mirrors the view model's ExpandAllNodes flag onto the GridView control, expanding every node
 * when the flag turns true and collapsing them when it turns false. The view listens to the view
 * model's PropertyChanged and hooks it again each time the DataContext changes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Summary
{
    public partial class SummaryView : UserControl
    {
        public SummaryView()
        {
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (ViewModel == null)
                return;

            // Removing the handler before adding it keeps a single subscription when the same view
            // model is assigned again.
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName != nameof(SummaryViewModel.ExpandAllNodes))
                return;

            if (ViewModel.ExpandAllNodes)
            {
                GridView.ExpandAllNodes();
                return;
            }
            GridView.CollapseAllNodes();
        }

        /// <summary>
        /// Null whenever the DataContext is not a SummaryViewModel, which is why the handlers check
        /// it first.
        /// </summary>
        public SummaryViewModel ViewModel
        { get { return this.DataContext as SummaryViewModel; } }
    }
}
