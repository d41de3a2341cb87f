/*
 * Hosts the customer administration screen and keeps its ribbon in step with the active child
 * view. When the data context becomes a CustomerAdministrationViewModel, the view subscribes to
 * that view model's activation event. After each activation it clears the merged ribbon items,
 * then merges in the ribbon of the current content if that content implements IHaveRibbonToMerge.
 */
using Zenvirix.DevExpressControls.Interfaces;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DocuBoard.WPF.Views.Administration.Customer
{
    /// <summary>
    /// Interaction logic for CustomerAdministrationView.xaml
    /// </summary>
    public partial class CustomerAdministrationView : UserControl
    {
        #region Constructors

        public CustomerAdministrationView()
        {
            this.InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        #endregion

        #region Properties

        public CustomerAdministrationViewModel ViewModel
        {
            // Null when the data context is unset or of another type, which is why
            // OnDataContextChanged checks it first.
            get { return this.DataContext as CustomerAdministrationViewModel; }
        }

        #endregion

        #region Methods

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.ViewModel == null)
                return;

            this.ViewModel.ActivationProcessed += this.ViewModelOnActivationProcessed;
        }

        private void ViewModelOnActivationProcessed(object sender, Caliburn.Micro.ActivationProcessedEventArgs e)
        {
            // Unmerging first drops the previous child's items, so each activation merges only the
            // current content's ribbon.
            this.Ribbon.UnMerge();
            var ribbonToMerge = this.ContentControl.Content as IHaveRibbonToMerge;
            if (ribbonToMerge?.Ribbon != null)
                this.Ribbon.Merge(ribbonToMerge.Ribbon);
        }

        #endregion
    }
}
