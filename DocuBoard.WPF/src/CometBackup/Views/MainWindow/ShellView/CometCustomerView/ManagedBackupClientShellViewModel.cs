/*
 * A client shell view model that receives device counts and a header through the base class, and a
 * list of customer clients at construction. After GetUserSession supplies the Comet service, it
 * resolves a detail view model from the container and initializes it with that service and the
 * stored list. It then exposes the detail model for binding and signals the view to merge ribbons.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using CometBackupApi.Services.Comet;
using DocuBoard.WPF.Views.CometBackup.Views.Jobs;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerView;

public class ManagedBackupClientShellViewModel : CometShellViewModelBase
{
    private ICometService _cometService;

    private readonly List<MspCustomerClient> _information;

    private RmmBackupJobsDetailViewModel _backupJobsDetailViewModel;

    public EventHandler MergeRibbonEvent;

    public ManagedBackupClientShellViewModel(int connectedDevicesCount, int allDevicesCount,
                                             int installationPending,
                                             string headerDisplayName,
                                             List<MspCustomerClient> information) : base(connectedDevicesCount,
                                                                                         allDevicesCount,
                                                                                         installationPending,
                                                                                         headerDisplayName)
    {
        _information = information;
    }

    public override async Task GetUserSession(ICometService cometService)
    {
        // Stored before initialization because InitializeBackupJobsDetailView reads the field
        // instead of taking a parameter.
        _cometService = cometService;

        await InitializeBackupJobsDetailView();
    }

    public override Task DeactivateViews()
    {
        throw new NotSupportedException();
    }

    public RmmBackupJobsDetailViewModel BackupJobsDetailViewModel
    {
        get => _backupJobsDetailViewModel;

        set => Set(ref _backupJobsDetailViewModel, value);
    }

    private async Task InitializeBackupJobsDetailView()
    {
        var viewModel = IoC.Get<RmmBackupJobsDetailViewModel>();

        // Initialize takes a single tuple, and the detail model is published only after this await
        // completes, so bindings see it fully initialized.
        await viewModel.Initialize((_cometService, _information, false));

        BackupJobsDetailViewModel = viewModel;

        // Raised after the property is set, so the view's handler runs with the new detail model
        // in place; the null check skips it when no view has subscribed.
        MergeRibbonEvent?.Invoke(this, EventArgs.Empty);
    }
}
