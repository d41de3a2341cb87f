/*
 * Code-behind for the check results dashboard view. It resolves a message manager from the IoC
 * container when constructed and caches the view model whenever the DataContext becomes a
 * CheckResultsDashboardViewModel. It exposes its ribbon control so a host can merge it, and asks
 * the user to confirm before a tab is hidden.
 */
using System.Windows;
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Resources;
using Zenvirix.DevExpressControls.Interfaces;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;

public partial class CheckResultsDashboardView : IHaveRibbonToMerge
{
    #region Fields

    private CheckResultsDashboardViewModel _viewModel;
    private readonly IMessageManager _messageManager;

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CheckResultsDashboardView"/> class.
    /// </summary>
    public CheckResultsDashboardView()
    {
        _messageManager = IoC.Get<IMessageManager>();
        // Subscribing before InitializeComponent also catches a DataContext assigned while the
        // XAML initializes.
        this.DataContextChanged += this.OnDataContextChanged;
        this.InitializeComponent();
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Any other DataContext type leaves the previously cached view model in place.
        if (this.DataContext is not CheckResultsDashboardViewModel checkResultsDashboardViewModel)
        {
            return;
        }

        this._viewModel = checkResultsDashboardViewModel;
    }

    #endregion

    #region Public Properties

    public RibbonControl Ribbon
    {
        get { return this.AllCustomerCheckResultsDashboard; }
    }

    #endregion

    #region Methods

    private void DXTabControl_OnTabHiding(object sender, TabControlTabHidingEventArgs e)
    {
        // Hiding is cancelled only when the dialog returns No; any other result lets the tab hide.
        e.Cancel = MessageBoxResult.No ==
                   _messageManager.Show(
                       LocalizedStrings.CheckResultsDashboardView_closeThisWindow,
                       LocalizedStrings.CheckResultsDashboardView_Warning,
                       MessageBoxButton.YesNo,
                       MessageBoxImage.Warning);
    }

    #endregion
}
