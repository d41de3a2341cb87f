/*
 * Keeps the wizard window's main ribbon in step with the selected page. On every page change it
 * removes any merged ribbon, and if the active page's view exposes its own ribbon, it expands and
 * enables the main ribbon and merges that ribbon in.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Ribbon;
using DocuBoard.BL.VariableWizard;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard;

/// <summary>
///     Interaction logic for VariableWizardView.xaml
/// </summary>
public partial class VariableWizardView
{
    public VariableWizardView()
    {
        InitializeComponent();
        WizardPages.SelectedIndexChanged += WizardPagesOnSelectedIndexChanged;
    }

    private void WizardPagesOnSelectedIndexChanged(object sender, RoutedEventArgs routedEventArgs)
    {
        // Sends page changes through the same ribbon refresh, passing fresh event arguments that
        // the handler ignores.
        ViewModelOnActivationProcessed(this, new ActivationProcessedEventArgs());
    }

    private void ViewModelOnActivationProcessed(object sender,
        ActivationProcessedEventArgs activationProcessedEventArgs)
    {
        // Unmerging first stops ribbons from earlier pages piling up, and a page without its own
        // ribbon leaves the main ribbon bare.
        MainRibbonControl.UnMerge();
        if (ActiveItem.Content is IHaveRibbonToMerge withRibbonToMerge)
        {
            MainRibbonControl.IsMinimized = false;
            MainRibbonControl.IsEnabled = true;
            MainRibbonControl.Merge(withRibbonToMerge.Ribbon);
        }
    }
}
