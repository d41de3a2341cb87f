/*
 * Ribbon window that hosts the template management view model. Each time the view model reports a
 * processed activation, the window removes any merged ribbon and then merges in the ribbon of the
 * current content, if that content exposes one.
 */
using System.Windows;
using DevExpress.Xpf.Ribbon;
using Caliburn.Micro;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Templates
{
    /// <summary>
    /// Interaction logic for DocumentationPageTemplateManagementView.xaml
    /// </summary>
    public partial class DocumentationPageTemplateManagementView : DXRibbonWindow, IHaveRibbonToMerge
    {
        public DocumentationPageTemplateManagementView()
        {
            InitializeComponent();
            
            // The view model may arrive after construction, so the activation handler is attached
            // whenever DataContext changes.
            DataContextChanged += OnDataContextChanged;
        }

        public DocumentationPageTemplateManagementViewModel ViewModel => DataContext as DocumentationPageTemplateManagementViewModel;
        
        public RibbonControl Ribbon => MainRibbon;

        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) 
        {
            if (ViewModel == null)
            {
                return;
            }
            ViewModel.ActivationProcessed += ViewModelOnActivationProcessed;
        }

        private void ViewModelOnActivationProcessed(object sender, ActivationProcessedEventArgs e)
        {
            // Unmerging first keeps only the active content's ribbon merged; switching from
            // control A to control B leaves only B's ribbon tabs.
            Ribbon.UnMerge();
            
            if (MainContent.Content is IHaveRibbonToMerge ctrl && ctrl.Ribbon != null)
            {
                Ribbon.Merge(ctrl.Ribbon);
            }
        }
    }
}
