/*
 * View model for the wizard's final report page. It starts disabled and listens to data pushed by
 * other wizard pages, remembering the selected customer. When the inventory-finished results
 * arrive, it stores them, enables itself and publishes an InventoryFinished event on the UI
 * thread. Its save command then creates and shows a report for that customer, using the device ID
 * of the first successful task that carries one. The customer must therefore be pushed before the
 * report is saved.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport;

public class FinalReportViewModel : VariableWizardPage
{
    private readonly IReportManager _reportManager;
    private readonly IWindowManager _windowManager;
    private readonly IMessageManager _messageManager;
    private readonly IInventoryStatusService _inventoryStatusService;

    private readonly IEventAggregator _eventAggregator;
    private BindableCollection<InventoryResult> _results;

    /// <summary>
    /// Set when a customer-selected payload is pushed; SaveReport reads its Customer, so that
    /// payload has to arrive before the command runs.
    /// </summary>
    private InventoryWizardPageCustomerSelected _selectedCustomer;

    private InventoryWizardInventoryFinished _finalReportData;

    public ICommand SaveReportCommand
    {
        get;
        private set;
    }

    public BindableCollection<InventoryResult> Results
    {
        get { return this._results; }
        set { Set(ref _results, value); }
    }

    public FinalReportViewModel(
        IReportManager reportManager,
        IWindowManager windowManager,
        IMessageManager messageManager,
        IInventoryStatusService inventoryStatusService,
        IEventAggregator eventAggregator) : base(new System.Windows.Media.Imaging.BitmapImage(DocuBoard.WPF.Resources.ResourceLinks.Abschlussbericht), LocalizedStrings.FinalReportViewModel_FinalReportViewModel_Abschlussbericht)
    {
        this._reportManager = reportManager;
        this._windowManager = windowManager;
        this._messageManager = messageManager;
        this._inventoryStatusService = inventoryStatusService;
        this._eventAggregator = eventAggregator;

        // The page stays disabled until OnOtherPagePushData receives the finished inventory data,
        // so a report cannot be requested before results exist.
        this.IsEnabled = false;

        this.InitializeCommands();
    }

    private void InitializeCommands()
    {
        this.SaveReportCommand = new DelegateCommand(this.SaveReport);
    }

    public async void SaveReport()
    {
        await this._reportManager.CreateAndShowReport(this._selectedCustomer.Customer, parameters =>
        {
            // Scans SuccessTasks in order for the first result whose report parameter has a
            // DeviceI3D; if none has one, the null-conditional leaves DeviceI3D null. ErrorTasks
            // are not looked at.
            parameters.DeviceI3D = this.FinalReportData.SuccessTasks.FirstOrDefault(x => x.ReportParameter.DeviceI3D != null)?.ReportParameter.DeviceI3D;
        }, ReportGroupFilter.All);

    }

    /// <summary>
    /// Payload types other than these two are not handled here but are still passed on to the base
    /// implementation.
    /// </summary>
    protected override void OnOtherPagePushData(object sender, BL.VariableWizard.WizardData.IHaveVariableWizardData wizardData)
    {
        if (wizardData is InventoryWizardPageCustomerSelected)
        {
            this._selectedCustomer = wizardData as InventoryWizardPageCustomerSelected;
        }
        else if (wizardData is InventoryWizardInventoryFinished)
        {
            this.FinalReportData = wizardData as InventoryWizardInventoryFinished;
            this.IsEnabled = true;

            this._eventAggregator.PublishOnUIThreadAsync(new InventoryFinished());

        }

        base.OnOtherPagePushData(sender, wizardData);
    }

    public InventoryWizardInventoryFinished FinalReportData
    {
        get
        {
            return this._finalReportData;
        }
        private set
        {
            this._finalReportData = value;
            // Change notification lets bindings on FinalReportData refresh once the finished data
            // is pushed.
            this.NotifyOfPropertyChange(nameof(FinalReportData));
        }
    }
}
