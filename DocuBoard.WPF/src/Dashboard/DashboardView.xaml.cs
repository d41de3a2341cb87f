/*
 * Code-behind that loads the dashboard's XAML and, each time its data context changes, creates a
 * SetBlurEffectAction and invokes it manually; the ViewModel property exposes the data context
 * typed as DashboardViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using Bradefen.Core;
using Bradefen.Core.Extensions;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Services;
using DocuBoard.Contracts.UI;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Styles.Themes;
using DocuBoard.WPF.Styles.Window;
using DocuBoard.WPF.Views.Inventory;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Dashboard
{
    /// <summary>
    /// Interaktionslogik für DashboardView.xaml
    /// </summary>
    public partial class DashboardView : UserControl
    {
        /// <summary>
        /// Uses an as-cast, so it returns null while the data context is unset or of another type.
        /// </summary>
        public DashboardViewModel ViewModel => this.DataContext as DashboardViewModel;
        public DashboardView()
        {
            InitializeComponent();
            // Hooked after InitializeComponent, so the handler also runs when the data context is
            // first assigned.
            DataContextChanged += OnDataContextChanged;
        }
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var setBlurEffectAction = new SetBlurEffectAction();
            setBlurEffectAction.InvokeManually();
        }

    }
}
