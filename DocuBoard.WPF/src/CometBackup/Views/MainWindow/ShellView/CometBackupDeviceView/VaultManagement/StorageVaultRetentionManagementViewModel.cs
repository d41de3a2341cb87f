/*
 * Lets the user edit the default retention policy of each storage vault in a dictionary keyed by
 * vault GUID. On initialize, each destination is wrapped in a RetentionPoliciesModel that holds a
 * change-tracked RetentionPolicyModel and its RetentionRangeModel list, and the first vault is
 * selected. The add, edit and remove commands work on the ranges of the selected vault; add and
 * edit open a RetentionRangeViewModel dialog. Save writes each changed policy back onto the
 * matching DestinationConfig objects and asks whether subvaults are affected. It then reports that
 * answer with the vault GUIDs to the callback, clears the change flags and closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Core.Extensions;
using Caliburn.Micro;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using DevExpress.Mvvm;
using DocuBoard.WPF.Annotations;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Utilities;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using RetentionPolicy = CometBackupApi.Models.Comet.DestinationConfigModels.RetentionPolicy;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement;

public sealed class StorageVaultRetentionManagementViewModel : RiverViewModel
{
    /// <summary>
    /// Shared with the caller: Save assigns DefaultRetention on these DestinationConfig instances
    /// directly.
    /// </summary>
    private readonly Dictionary<string, DestinationConfig> _destinations;
    private readonly IMessageManager _messageManager;
    private readonly IWindowManager _windowManager;
    private RetentionPoliciesModel? _selectedRetentionPolicy;
    private RetentionRangeModel? _selectedRetentionRange;
    /// <summary>
    /// Receives the Yes/No answer to the subvault question and the GUIDs of every vault shown,
    /// whether changed or not.
    /// </summary>
    private readonly Action<(bool withSubvaults, List<string> vaultGuids)>? _changedAction;

    public StorageVaultRetentionManagementViewModel(Dictionary<string, DestinationConfig> destinations,
                                                    Action<(bool withSubvaults, List<string> vaultGuids)>? changedAction,
                                                    IMessageManager messageManager)
        : base(messageManager, "Retention", WindowSettings.WithSize(720, 400, 400, 250), true) {
        _destinations = destinations;
        _changedAction = changedAction;
        _messageManager = messageManager;

        // Resolved from the Caliburn IoC container; used only to show the range dialog.
        _windowManager = IoC.Get<IWindowManager>();

        InitCommands();
    }

    public ICommand RemoveRetentionRangeCommand { get; set; }
    public ICommand AddRetentionRangeCommand { get; set; }
    public ICommand EditRetentionRangeCommand { get; set; }

    public ObservableCollection<RetentionPoliciesModel> RetentionPolicies { get; set; }
    public RetentionPoliciesModel? SelectedRetentionPolicy {
        get => _selectedRetentionPolicy;
        set => Set(ref _selectedRetentionPolicy, value);
    }

    public RetentionRangeModel? SelectedRetentionRange {
        get => _selectedRetentionRange;
        set => Set(ref _selectedRetentionRange, value);
    }

    public override void InitCommands()
    {
        // Remove needs both a policy and a range selected, edit checks only the range, and add has
        // no guard but does nothing when no policy is selected.
        RemoveRetentionRangeCommand = new DelegateCommand(RemoveRetentionRange, canExecute: () => SelectedRetentionPolicy != null && SelectedRetentionRange != null);
        AddRetentionRangeCommand = new AsyncCommand(AddRetentionRange);
        EditRetentionRangeCommand = new AsyncCommand(EditRetentionRange, canExecute: () => SelectedRetentionRange != null);

        base.InitCommands();
    }

    protected override Task DoInitialize()
    {
        BuildUi();

        return Task.CompletedTask;
    }

    protected override async Task Save()
    {
        // A vault counts as changed when its wrapper, its policy or any single range reports
        // changes; a null policy or range list counts as unchanged.
        List<RetentionPoliciesModel> anyChanges = RetentionPolicies.Where(x => x.HasChanges || (x.RetentionPolicy?.HasChanges ?? false) ||
                                                       (x.RetentionPolicy?.Ranges?.Any(range => range.HasChanges) ?? false)).ToList();

        foreach (RetentionPoliciesModel changed in anyChanges) {
            // Keys are unique, so this matches at most one destination, and FromModel replaces its
            // DefaultRetention with a newly built object.
            _destinations.Where(x => x.Key == changed.VaultGuid).ForEach(x => {
                x.Value.DefaultRetention = FromModel(changed.RetentionPolicy);
            });
        }

        // Asked on every save, even when nothing changed.
        MessageBoxResult result = _messageManager.Show(StringResources.AffectSubvaultsQuestion, StringResources.AffectSubvaultsQuestionQuestion, MessageBoxButton.YesNo, MessageBoxImage.Question);

        // The GUID list covers all displayed vaults, not only those in anyChanges.
        _changedAction?.Invoke((result == MessageBoxResult.Yes, RetentionPolicies.Select(x => x.VaultGuid).ToList()));

        // Clears the flags at all three levels so a later save does not treat these edits as
        // changed again.
        RetentionPolicies.EmptyIfNull().ForEach(x => x.ResetChangesAfterSave());

        await TryCloseAsync(true);
    }

    private async Task AddRetentionRange()
    {
        RetentionRangeModel? newRetentionRange = null;
        // The callback stores the range that the dialog produces in a local, which stays null if
        // the dialog never calls it.
        RetentionRangeViewModel retentionRangeModel = new RetentionRangeViewModel(newRange => newRetentionRange = newRange);
        retentionRangeModel.CreateNewRetentionRange();

        bool? result = await _windowManager.ShowDialogAsync(retentionRangeModel, settings: WindowSettings.WithSize(400, 320, 300, 200));

        // Only an explicit false counts as a cancel; a null dialog result with a captured range
        // still adds it.
        if (newRetentionRange == null || result == false) {
            return;
        }

        // Nothing is added when no policy is selected or its range list is null.
        SelectedRetentionPolicy?.RetentionPolicy?.Ranges?.Add(newRetentionRange);
    }

    private async Task EditRetentionRange()
    {
        RetentionRangeModel? newRetentionRange = null;
        RetentionRangeViewModel retentionRangeModel = new RetentionRangeViewModel(newRange => newRetentionRange = newRange);
        // Passes the selected range instance itself, so Save sees edits through that instance's
        // HasChanges.
        retentionRangeModel.EditRetentionRange(SelectedRetentionRange);

        await _windowManager.ShowDialogAsync(retentionRangeModel, settings: WindowSettings.WithSize(400, 320, 300, 200));
    }

    private void RemoveRetentionRange()
    {
        // Any answer other than Yes leaves the ranges untouched.
        MessageBoxResult result = _messageManager.Show(StringResources.RemoveRangeQuestion, StringResources.RemoveRangeQuestionQuestion, MessageBoxButton.YesNo, MessageBoxImage.Question);

        if (result != MessageBoxResult.Yes) {
            return;
        }

        // Removes every range that equals the selection, as RetentionRangeModel.Equals defines it.
        SelectedRetentionPolicy?.RetentionPolicy?.Ranges?.RemoveWhere(x => x.Equals(SelectedRetentionRange));
    }

    private RetentionPolicyModel? ToModel(RetentionPolicy policy)
    {
        // Never returns null; for a null policy the constructor falls back to mode 801 and no
        // ranges.
        return new RetentionPolicyModel(policy);
    }

    private RetentionPolicy? FromModel(RetentionPolicyModel? model)
    {
        // Copies mode and ranges field by field and casts Type back to int. A null model yields
        // mode 801 with null Ranges, while a model with a null range list yields an empty list.
        return new RetentionPolicy {
            Mode = model?.Mode ?? 801,
            Ranges = model?.Ranges.EmptyIfNull().Select(range => new RetentionRange {
                Type = (int)range.Type,
                Timestamp = range.Timestamp,
                Jobs = range.Jobs,
                Days = range.Days,
                Weeks = range.Weeks,
                Months = range.Months,
                WeekOffset = range.WeekOffset,
                MonthOffset = range.MonthOffset
            }).ToList()
        };
    }

    private void BuildUi()
    {
        // Builds one row per destination in dictionary order; a missing DefaultRetention passes
        // through the null-forgiving operator and becomes mode 801 with no ranges.
        RetentionPolicies = _destinations.Select(x => new RetentionPoliciesModel(x.Value.Description, ToModel(x.Value.DefaultRetention!), x.Key)).ToObservableCollection();

        // With no destinations nothing is selected, and the range commands have no policy to act
        // on.
        if (RetentionPolicies.Any()) {
            SelectedRetentionPolicy = RetentionPolicies.First();
        }
    }
}

/// <summary>
/// Pairs a vault's name and GUID with its editable policy; SetUnchanged at the end of the
/// constructor keeps the initial assignments from counting as edits.
/// </summary>
public class RetentionPoliciesModel : RiverModel
{
    public RetentionPoliciesModel(string vaultName, RetentionPolicyModel? retentionPolicyModel, string vaultGuid)
    {
        I3D = 1;
        VaultName = vaultName;
        RetentionPolicy = retentionPolicyModel;
        VaultGuid = vaultGuid;
        SetUnchanged();
    }

    /// <summary>
    /// Resets the wrapper, then the policy and its ranges, which are the three levels Save checks
    /// for changes.
    /// </summary>
    public void ResetChangesAfterSave()
    {
        SetUnchanged();
        RetentionPolicy?.ResetChangesAfterSave();
    }

    [CanBeNull]
    public RetentionPolicyModel? RetentionPolicy { get; set; }

    public string VaultName { get; set; }
    public string VaultGuid { get; set; }
}

/// <summary>
/// Change-tracked copy of a RetentionPolicy: its mode plus an observable list of range models.
/// </summary>
public class RetentionPolicyModel : RiverModel
{
    private int _mode;
    private ObservableCollection<RetentionRangeModel>? _ranges;

    public RetentionPolicyModel(RetentionPolicy? policy)
    {
        I3D = 1;
        Mode = policy?.Mode ?? 801;
        // A null policy or range list gives an empty collection, so Ranges is not null right after
        // loading.
        Ranges = (policy?.Ranges).EmptyIfNull().Select(range => new RetentionRangeModel(range)).ToObservableCollection();

        SetUnchanged();
    }

    public void ResetChangesAfterSave()
    {
        SetUnchanged();

        // Ranges built in the UI start with I3D 0; setting it to 1 before SetUnchanged puts them
        // in the same state as loaded ranges.
        Ranges.EmptyIfNull().ForEach(x => {
            x.I3D = 1;
            x.SetUnchanged();
        });
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int Mode {
        get => _mode;
        set => Set(ref _mode, value);
    }

    [ChangeObservation(ChangeObservationType.Collection)]
    public ObservableCollection<RetentionRangeModel>? Ranges {
        get => _ranges;
        set => Set(ref _ranges, value);
    }
}

/// <summary>
/// Editable counterpart of RetentionRange with the same eight values. Type is cast between int and
/// RmmBackupRetentionRangeEnum in both directions.
/// </summary>
public class RetentionRangeModel : RiverModel
{
    private RmmBackupRetentionRangeEnum _type;
    private int _weekOffset;
    private int _monthOffset;
    private int _months;
    private int _timestamp;
    private int _jobs;
    private int _days;
    private int _weeks;

    public RetentionRangeModel(RetentionRange range)
    {
        I3D = 1;
        // The cast is unchecked, so an int with no matching enum member is kept as it is.
        Type = (RmmBackupRetentionRangeEnum)range.Type;
        Timestamp = range.Timestamp;
        Jobs = range.Jobs;
        Days = range.Days;
        Weeks = range.Weeks;
        Months = range.Months;
        WeekOffset = range.WeekOffset;
        MonthOffset = range.MonthOffset;

        SetUnchanged();
    }

    /// <summary>
    /// Used for ranges created in the dialog. It starts with I3D 0 and Type After, and unlike the
    /// loading constructor it does not call SetUnchanged.
    /// </summary>
    public RetentionRangeModel()
    {
        I3D = 0;
        Type = RmmBackupRetentionRangeEnum.After;
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public RmmBackupRetentionRangeEnum Type {
        get => _type;
        set => Set(ref _type, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int Timestamp {
        get => _timestamp;
        set => Set(ref _timestamp, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int Jobs {
        get => _jobs;
        set => Set(ref _jobs, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int Days {
        get => _days;
        set => Set(ref _days, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int Weeks {
        get => _weeks;
        set => Set(ref _weeks, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int Months {
        get => _months;
        set => Set(ref _months, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int WeekOffset {
        get => _weekOffset;
        set => Set(ref _weekOffset, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int MonthOffset {
        get => _monthOffset;
        set => Set(ref _monthOffset, value);
    }
}
