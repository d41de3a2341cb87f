/*
 * Edits one backup rule in a dialog: the constructor copies the rule's stop-after time, vault
 * speed cap and three command lists out of BackupRuleConfig into editable properties and a single
 * Commands list. Schedule and command dialogs then change those properties or
 * BackupRuleConfig.Schedules directly. Saving runs SetBackupRuleConfig first, which converts the
 * edited values back into the same config object, and only then hands that config and the rule's
 * key to the save callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Commands;
using DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Schedule;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Bradefen.Core.Extensions;
using System.Collections.ObjectModel;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow
{
    public class BackupRuleViewModel: Screen
    {
        /// <summary>
        /// Receives the edited config and the rule key on save; it may be null, in which case
        /// saving only updates the config object in place.
        /// </summary>
        private readonly Func<BackupRuleConfig, string, Task> _saveChanges;

        private int _stopAfterHours;
        private int _stopAfterMinutes;
        private int _limitVaultSpeedValue;
        /// <summary>
        /// Key half of the BackupRuleConfigModel pair, passed unchanged to the save callback so the
        /// caller knows which rule was edited.
        /// </summary>
        private readonly string _backupRuleGuid;
        private readonly IWindowManager _windowManager;

        public BackupRuleViewModel(BackupRuleConfigModel selectedBackupRuleConfig,
                                   string protectedItemName,
                                   string vaultName,
                                   Func<BackupRuleConfig, string, Task> saveChanges)
        {
            // Resolved from the Caliburn IoC container rather than injected; all the dialogs below
            // open through it.
            _windowManager = IoC.Get<IWindowManager>();
            _saveChanges = saveChanges;
            BackupRuleConfig = selectedBackupRuleConfig.Value;
            _backupRuleGuid = selectedBackupRuleConfig.Key;

            SetAdvancedOptions();
            SetCommands();

            ProtectedItemName = protectedItemName;
            VaultName = vaultName;
            InitCommands();
        }

        #region private

        private void SetCommands()
        {
            Commands = new ObservableCollection<CommandModel>();
            // Command lists may be null; EmptyIfNull skips them. The merged list holds
            // before-task, then after-task, then after-snapshot entries, each group in its stored
            // order.
            if (BackupRuleConfig.PreExec.EmptyIfNull().Any())
            {
                Commands.AddRange(BackupRuleConfig.PreExec
                                                  .Select(x => new CommandModel(x, CommandType.BeforeTask)));
            }
            if (BackupRuleConfig.PostExec.EmptyIfNull().Any())
            {
                Commands.AddRange(BackupRuleConfig.PostExec
                                                  .Select(x => new CommandModel(x, CommandType.AfterTask)));
            }
            if (BackupRuleConfig.ThawExec.EmptyIfNull().Any())
            {
                Commands.AddRange(BackupRuleConfig.ThawExec
                                                  .Select(x => new CommandModel(x, CommandType.AfterDiskSnapshot)));
            }
        }

        private void GetCommands()
        {
            // Empty lists are written instead of null, so a rule saved with no commands always
            // carries three empty lists.
            if (!Commands.EmptyIfNull().Any())
            {
                BackupRuleConfig.PreExec = new List<string>();
                BackupRuleConfig.PostExec = new List<string>();
                BackupRuleConfig.ThawExec = new List<string>();
                return;
            }
            // Splitting by CommandType reverses SetCommands, so each command goes back to the list
            // it came from. Order within a type follows the current Commands order.
            BackupRuleConfig.PreExec = Commands.Where(x => x.CommandType == CommandType.BeforeTask).Select(x => x.Command).ToList();
            BackupRuleConfig.PostExec = Commands.Where(x => x.CommandType == CommandType.AfterTask).Select(x => x.Command).ToList();
            BackupRuleConfig.ThawExec = Commands.Where(x => x.CommandType == CommandType.AfterDiskSnapshot).Select(x => x.Command).ToList();
        }

        /// <summary>
        /// Only seconds above zero are shown. Total hours are used, so 90000 seconds (25 h)
        /// shows as 25 h 0 min, and leftover seconds are dropped.
        /// </summary>
        private void SetAdvancedOptions()
        {
            // The null-conditional comparison is false for a null config, so nothing is set and
            // the fields keep their default of zero.
            if (BackupRuleConfig?.StopAfter > 0)
            {
                TimeSpan ts = new TimeSpan(0, 0, 0, BackupRuleConfig.StopAfter);
                StopAfterHours = (int)ts.TotalHours;
                StopAfterMinutes = ts.Minutes;
            }
            if (BackupRuleConfig?.LimitVaultSpeedBps > 0)
            {
                // Integer division converts bytes per second to whole MiB/s: 3145728 gives 3, and
                // anything under 1048576 gives 0, which GetAdvancedOptions later saves as 0.
                LimitVaultSpeedValue = BackupRuleConfig.LimitVaultSpeedBps /1024 /1024;
            }
        }

        private void InitCommands()
        {
            SaveChangesCommand = new AsyncCommand(SaveChanges);
            AddScheduleCommand = new AsyncCommand(AddSchedule);
            RemoveScheduleCommand = new DelegateCommand(RemoveSchedule, () => SelectedSchedule != null);
            EditScheduleCommand = new AsyncCommand(EditSchedule, () => SelectedSchedule != null);
            EditRmmBackupCommandCommand = new AsyncCommand(EditRmmBackupCommand, () => SelectedCommand != null);
            AddRmmBackupCommandCommand = new AsyncCommand(AddRmmBackupCommand);
            RemoveRmmBackupCommandCommand = new DelegateCommand(RemoveRmmBackupCommand, () => SelectedCommand != null);
        }

        private async Task EditSchedule()
        {
            ScheduleConfig returnValue = null;
            var vm = new ScheduleViewModel(SelectedSchedule, config =>
            {
                returnValue = config;
            });
            // ShowDialogAsync yields a nullable bool; a null or false result counts as cancel, and
            // the callback's config is used only after a true result.
            if (!(await _windowManager.ShowDialogAsync(vm, null, WindowSettings.WithSize(350, 430, 350, 430)) ?? false))
            {
                return;
            }

            SelectedSchedule = returnValue;
            BackupRuleConfig.Schedules.ForEach(x => OnPropertyChanged(new PropertyChangedEventArgs(nameof(Schedule))));
        }

        private void RemoveSchedule()
        {
            // RemoveScheduleCommand can only run with a non-null SelectedSchedule.
            BackupRuleConfig.Schedules.Remove(SelectedSchedule);
            SelectedSchedule = null;
            NotifyOfPropertyChange(nameof(Schedule));
            NotifyOfPropertyChange(() => SelectedSchedule);
        }

        public async Task AddRmmBackupCommand()
        {
            AddCommandViewModel viewModel = new AddCommandViewModel();
            if (!(await _windowManager.ShowDialogAsync(viewModel, null,  WindowSettings.WithSize(400, 200, 200, 100)) ?? false))
            {
                return;
            }
            // A new command is appended at the end of its list.
            Commands.Add(viewModel.GetNewCommand());
        }

        public async Task EditRmmBackupCommand()
        {
            AddCommandViewModel viewModel = new AddCommandViewModel(SelectedCommand);
            if (!(await _windowManager.ShowDialogAsync(viewModel, null, WindowSettings.WithSize(400, 200, 200, 100)) ?? false))
            {
                return;
            }
            // The edited command is removed and its replacement appended, so after saving it moves
            // to the end of its type's list.
            Commands.Remove(SelectedCommand);
            Commands.Add(viewModel.GetNewCommand());
        }

        public void RemoveRmmBackupCommand()
        {
            Commands.Remove(SelectedCommand);
            SelectedSchedule = null;
        }

        private async Task AddSchedule()
        {
            ScheduleConfig returnValue = null;
            var vm = new ScheduleViewModel(config =>
            {
                returnValue = config;
            });
            if (!(await _windowManager.ShowDialogAsync(vm, null, WindowSettings.WithSize(350, 430, 350, 430)) ?? false))
            {
                return;
            }

            // The dialog's result joins the rule's schedule list and becomes the selection.
            BackupRuleConfig.Schedules.Add(returnValue);
            SelectedSchedule = returnValue;
            NotifyOfPropertyChange(nameof(Schedule));
            BackupRuleConfig.Schedules.ForEach(x => NotifyOfPropertyChange(() => SelectedSchedule));
        }

        #endregion

        /// <summary>
        /// Writes the edited time, speed and commands back into BackupRuleConfig.
        /// </summary>
        public void SetBackupRuleConfig()
        {
            GetAdvancedOptions();
            GetCommands();

            // Set on every save, whatever the loaded config held.
            BackupRuleConfig.SkipAlreadyRunning = true;
        }

        private async Task SaveChanges()
        {
            // Must run before the callback so the config it receives holds the edited time, speed
            // and commands.
            SetBackupRuleConfig();
            if (_saveChanges == null)
            {
                return;
            }
            await _saveChanges(BackupRuleConfig, _backupRuleGuid);
        }

        private void GetAdvancedOptions()
        {
            if (StopAfterHours > 0 || StopAfterMinutes > 0)
            {
                // Converts back to seconds: 2 h 30 min gives 7200 + 1800 = 9000. If neither part
                // is positive, StopAfter is cleared to 0.
                BackupRuleConfig.StopAfter = (StopAfterHours * 60 * 60) + (StopAfterMinutes * 60);
            }
            else
            {
                BackupRuleConfig.StopAfter = 0;
            }
            if (LimitVaultSpeedValue > 0)
            {
                // MiB/s back to bytes per second: 5 gives 5242880. A value of zero or below clears
                // the limit to 0.
                BackupRuleConfig.LimitVaultSpeedBps = LimitVaultSpeedValue * 1024 * 1024;
            }
            else
            {
                BackupRuleConfig.LimitVaultSpeedBps = 0;
            }
        }

        public ICommand SaveChangesCommand { get; set; }
        public ICommand AddScheduleCommand { get; set; }
        public ICommand RemoveScheduleCommand { get; set; }
        public ICommand EditScheduleCommand { get; set; }
        public ICommand EditRmmBackupCommandCommand { get; set; }
        public ICommand RemoveRmmBackupCommandCommand { get; set; }
        public ICommand AddRmmBackupCommandCommand { get; set; }

        public ScheduleConfig SelectedSchedule { get; set; }
        public CommandModel SelectedCommand { get; set; }

        private ObservableCollection<CommandModel> _commands;
        public ObservableCollection<CommandModel> Commands 
        {
            get => _commands;
            // Set raises PropertyChanged only when the value differs, so the view sees a replaced
            // list.
            set => Set(ref _commands, value);
        }

        public BackupRuleConfig BackupRuleConfig { get; set; }

        public string ProtectedItemName { get; }
        public string VaultName { get; }

        public int StopAfterHours
        {
            get => _stopAfterHours;
            set => Set(ref _stopAfterHours, value);
        }

        public int StopAfterMinutes
        {
            get => _stopAfterMinutes;
            set => Set(ref _stopAfterMinutes, value);
        }

        public int LimitVaultSpeedValue
        {
            get => _limitVaultSpeedValue;
            set => Set(ref _limitVaultSpeedValue, value);
        }

        public async Task Initialize()
        {
            await Task.Delay(1);
        }
    }
}
