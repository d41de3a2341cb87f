/*
 * Builds the details screen for one check result from the check's output and input. Initialize
 * stores its arguments and then fills three lists. Machines and datastores get a red, yellow or
 * green icon by comparing their measured values with the matching limits from the input. Alarms
 * get an icon from their own status text. Within each colour group, machines are sorted by name
 * and datastores by serial number.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.EvteToCheck;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck
{
    /// <summary>
    /// Detail view for a EvteTo check result. Machines and datastores are ranked error, then
    /// warning, then OK against the per-item limits in the check input.
    /// </summary>
    public class EvteToCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        private EvteToCheckOutput _checkOutput;
        private EvteToCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        private List<MachineOutputWithStatusImageModel> _machineOutputs;
        private List<DataStoreOutputWithStatusImageModel> _dataStoreOutputs;
        /// <summary>
        /// Unlike the other two lists, this one is not created in the constructor and stays null
        /// until there is an alarm output.
        /// </summary>
        private ObservableCollection<AlarmOutputWithStatusImageModel> _alarmOutputs;

        /// <summary>
        /// Creates the empty machine and datastore lists that SetMachineOutputs and
        /// SetDataStoreOutputs append to.
        /// </summary>
        public EvteToCheckOutputResultDetailsViewModel()
        {
            MachineOutputs = new List<MachineOutputWithStatusImageModel>();
            DataStoreOutputs = new List<DataStoreOutputWithStatusImageModel>();
            DisplayName = LocalizedStrings.EvteToCheckOutputResultDetailsViewModel_EvteToCheckOutputResultDetailsViewModel_EvteToCheckDetails;
        }

        public EvteToCheckOutput CheckOutput
        {
            get { return _checkOutput; }
            set
            {
                Set(ref _checkOutput, value, "CheckOutput");
            }
        }

        public EvteToCheckInput CheckInput
        {
            get { return _checkInput; }
            set
            {
                Set(ref _checkInput, value, "CheckInput");
            }
        }

        public MonCheckResult CheckResult
        {
            get { return _checkResult; }
            set
            {
                Set(ref _checkResult, value, "CheckResult");
            }
        }

        public DateTime ExecutedAt
        {
            get { return _executedAt; }
            set
            {
                Set(ref _executedAt, value, "ExecutedAt");
            }
        }

        

        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value, "Name");
            }
        }

        /// <summary>
        /// A List raises no change notification when items are added, so the view sees the entries
        /// only when it reads this property after SetLists has run.
        /// </summary>
        public List<MachineOutputWithStatusImageModel> MachineOutputs
        {
            get { return _machineOutputs; }
            set
            {
                Set(ref _machineOutputs, value, "MachineOutputs");
            }
        }

        public List<DataStoreOutputWithStatusImageModel> DataStoreOutputs
        {
            get { return _dataStoreOutputs; }
            set
            {
                Set(ref _dataStoreOutputs, value, "DataStoreOutputs");
            }
        }

        public ObservableCollection<AlarmOutputWithStatusImageModel> AlarmOutputs
        {
            get { return _alarmOutputs; }
            set
            {
                Set(ref _alarmOutputs, value, "AlarmOutputs");
            }
        }

        /// <summary>
        /// Runs synchronously and returns a completed task. The as casts give null for other types.
        /// checkOutput must be an EvteToCheckOutput, because SetLists reads CheckOutput without a
        /// null check. checkInput must be an EvteToCheckInput whenever there are machine or
        /// datastore outputs.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            CheckOutput = checkOutput as EvteToCheckOutput;
            CheckInput = checkInput as EvteToCheckInput;
            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;

            // Runs after the properties are set, because the list builders read CheckOutput and
            // CheckInput. Calling Initialize again appends to the existing machine and datastore
            // entries instead of replacing them.
            SetLists();

            return Task.CompletedTask;
        }

        private void SetLists()
        {
            SetMachineOutputs();

            SetDataStoreOutputs();

            // With no alarm outputs, AlarmOutputs is left as it was, which is null on a new
            // instance. Otherwise it is replaced with a new collection of icon models in source
            // order.
            if (CheckOutput.EvteToAlarmOutputs.EmptyIfNull().Any())
            {
                AlarmOutputs = new ObservableCollection<AlarmOutputWithStatusImageModel>(CheckOutput.EvteToAlarmOutputs.Select(x => new AlarmOutputWithStatusImageModel(x)));
            }
        }

        /// <summary>
        /// Puts each machine into one bucket. A machine is red if its memory or its free space
        /// reaches the error limit. Otherwise it is yellow if either reaches the warning limit, and
        /// otherwise green. A machine with no configuration is green. Buckets are sorted by
        /// MachineName and appended in the order red, yellow, green.
        /// </summary>
        private void SetMachineOutputs()
        {
            var redOutputs = new List<MachineOutputWithStatusImageModel>();
            var yellowOutputs = new List<MachineOutputWithStatusImageModel>();
            var greenOutputs = new List<MachineOutputWithStatusImageModel>();
            foreach (var machineOutput in CheckOutput.EvteToMachineOutputs.EmptyIfNull())
            {
                // The configuration is found by exact, case-sensitive MachineName equality, and if
                // several match the first one is used.
                var machineConfig = CheckInput.EvteToCheckMachineConfigurations.FirstOrDefault(x => x.MachineName == machineOutput.MachineName);

                if (machineConfig != null)
                {
                    bool machineMemoryRed = false;
                    bool machineMemoryYellow = false;
                    bool evtetoDatastoreFreePsaceRed = false;
                    bool evtetoDatastoreFreeSpaceYellow = false;

                    // Fixed limits are absolute values compared directly with MemoryUsage. Yellow
                    // needs LimitWarning below LimitError; otherwise yellow cannot be reached and
                    // a machine goes straight from green to red.
                    if (machineConfig.MemoryLimitConfiguration.LimitFixed)
                    {
                        if (machineOutput.MemoryUsage >= machineConfig.MemoryLimitConfiguration.LimitError)
                        {
                            machineMemoryRed = true;
                        }
                        if (machineOutput.MemoryUsage >= machineConfig.MemoryLimitConfiguration.LimitWarning && machineOutput.MemoryUsage < machineConfig.MemoryLimitConfiguration.LimitError)
                        {
                            machineMemoryYellow = true;
                        }
                    }
                    else
                    {
                        // Relative limits are fractions of TotalMemory. Example: 16 GB total with
                        // warning 0.8 and error 0.9 gives 12.8 GB and 14.4 GB, so 13 GB in use is
                        // yellow. When TotalMemory is zero or below, memory never flags the
                        // machine.
                        if (machineOutput.TotalMemory > decimal.Zero)
                        {
                            var memoryWarningAsMemoryInByte = machineOutput.TotalMemory * machineConfig.MemoryLimitConfiguration.LimitWarning;
                            var memoryErrorAsMemoryInByte = machineOutput.TotalMemory * machineConfig.MemoryLimitConfiguration.LimitError;

                            if (machineOutput.MemoryUsage >= memoryErrorAsMemoryInByte)
                            {
                                machineMemoryRed = true;
                            }
                            if (machineOutput.MemoryUsage >= memoryWarningAsMemoryInByte && machineOutput.MemoryUsage < memoryErrorAsMemoryInByte)
                            {
                                machineMemoryYellow = true;
                            }
                        }
                    }

                    // Free space works the other way, because less is worse. So the tests use <=,
                    // and red needs FreeSpace at or below LimitError. Yellow needs LimitWarning
                    // above LimitError.
                    if (machineConfig.DataStoreLimitConfiguration.LimitFixed)
                    {
                        if (machineOutput.FreeSpace <= machineConfig.DataStoreLimitConfiguration.LimitError)
                        {
                            evtetoDatastoreFreePsaceRed = true;
                        }
                        if (machineOutput.FreeSpace <= machineConfig.DataStoreLimitConfiguration.LimitWarning && machineOutput.FreeSpace > machineConfig.DataStoreLimitConfiguration.LimitError)
                        {
                            evtetoDatastoreFreeSpaceYellow = true;
                        }
                    }
                    else
                    {
                        // The relative thresholds are TotalSpace times each fraction. Example: 500
                        // GB total with warning 0.2 and error 0.1 gives 100 GB and 50 GB, so 80 GB
                        // free is yellow. TotalSpace is not checked here: with TotalSpace 0 both
                        // thresholds are 0, and a FreeSpace of 0 is red.
                        var free10PercentInByte = machineOutput.TotalSpace * machineConfig.DataStoreLimitConfiguration.LimitWarning;
                        var free25PercentInByte = machineOutput.TotalSpace * machineConfig.DataStoreLimitConfiguration.LimitError;

                        if (machineOutput.FreeSpace <= free25PercentInByte)
                        {
                            evtetoDatastoreFreePsaceRed = true;
                        }
                        if (machineOutput.FreeSpace <= free10PercentInByte && machineOutput.FreeSpace > free25PercentInByte)
                        {
                            evtetoDatastoreFreeSpaceYellow = true;
                        }
                    }

                    // Red from either measure outranks yellow from the other, so yellow memory
                    // with red free space gives red.
                    if (machineMemoryRed || evtetoDatastoreFreePsaceRed)
                    {
                        redOutputs.Add(new MachineOutputWithStatusImageModel() { MachineOutput = machineOutput, Image = new BitmapImage(ResourceLinks.MonCheckError) });
                    }
                    else if (machineMemoryYellow || evtetoDatastoreFreeSpaceYellow)
                    {
                        yellowOutputs.Add(new MachineOutputWithStatusImageModel() { MachineOutput = machineOutput, Image = new BitmapImage(ResourceLinks.MonCheckWarning) });
                    }
                    else
                    {
                        greenOutputs.Add(new MachineOutputWithStatusImageModel() { MachineOutput = machineOutput, Image = new BitmapImage(ResourceLinks.MonCheckOk) });
                    }
                }
                else
                {
                    // No configuration means no limits, so the machine is shown as OK.
                    greenOutputs.Add(new MachineOutputWithStatusImageModel() { MachineOutput = machineOutput, Image = new BitmapImage(ResourceLinks.MonCheckOk) });
                }
            }
            // OrderBy is stable and compares names with the default string comparer, which follows
            // the current culture.
            redOutputs = redOutputs.OrderBy(x => x.MachineOutput.MachineName).ToList();
            yellowOutputs = yellowOutputs.OrderBy(x => x.MachineOutput.MachineName).ToList();
            greenOutputs = greenOutputs.OrderBy(x => x.MachineOutput.MachineName).ToList();

            // The order of these three calls decides the display order. The entries go into the
            // list created in the constructor.
            MachineOutputs.AddRange(redOutputs);
            MachineOutputs.AddRange(yellowOutputs);
            MachineOutputs.AddRange(greenOutputs);
        }

        /// <summary>
        /// Works like SetMachineOutputs but with a single measure, free space, and matches by
        /// SerialNumber. The checks form an else-if chain, so the first level that matches wins.
        /// </summary>
        private void SetDataStoreOutputs()
        {
            var redOutputs = new List<DataStoreOutputWithStatusImageModel>();
            var yellowOutputs = new List<DataStoreOutputWithStatusImageModel>();
            var greenOutputs = new List<DataStoreOutputWithStatusImageModel>();
            foreach (var dataStoreOutput in CheckOutput.EvteToDataStoreOutputs.EmptyIfNull())
            {
                // Matched by exact SerialNumber equality, and the first match is used. A datastore
                // with no configuration is green.
                var dataStoreConfig = CheckInput.DataStoreLimitConfigurations.FirstOrDefault(x => x.SerialNumber == dataStoreOutput.SerialNumber);

                if (dataStoreConfig != null)
                {
                    // Fixed limits compare FreeSpace with absolute values. Example: error 10 GB
                    // and warning 50 GB put 30 GB free in yellow and 5 GB free in red.
                    if (dataStoreConfig.DataStoreLimitConfiguration.LimitFixed)
                    {
                        if (dataStoreOutput.FreeSpace <= dataStoreConfig.DataStoreLimitConfiguration.LimitError)
                        {
                            redOutputs.Add(new DataStoreOutputWithStatusImageModel() { DataStoreOutput = dataStoreOutput, Image = new BitmapImage(ResourceLinks.MonCheckError) });
                        }
                        else if (dataStoreOutput.FreeSpace <= dataStoreConfig.DataStoreLimitConfiguration.LimitWarning)
                        {
                            yellowOutputs.Add(new DataStoreOutputWithStatusImageModel() { DataStoreOutput = dataStoreOutput, Image = new BitmapImage(ResourceLinks.MonCheckWarning) });
                        }
                        else
                        {
                            greenOutputs.Add(new DataStoreOutputWithStatusImageModel() { DataStoreOutput = dataStoreOutput, Image = new BitmapImage(ResourceLinks.MonCheckOk) });
                        }
                    }
                    else
                    {
                        // Relative limits compare the free fraction. Example: 50 GB free of 500 GB
                        // is 0.1. With zero or unknown TotalSpace the datastore is shown as OK.
                        if (dataStoreOutput.TotalSpace > 0 && dataStoreOutput.FreeSpace / dataStoreOutput.TotalSpace <= dataStoreConfig.DataStoreLimitConfiguration.LimitError)
                        {
                            redOutputs.Add(new DataStoreOutputWithStatusImageModel() { DataStoreOutput = dataStoreOutput, Image = new BitmapImage(ResourceLinks.MonCheckError) });
                        }
                        else if (dataStoreOutput.TotalSpace > 0 && dataStoreOutput.FreeSpace / dataStoreOutput.TotalSpace <= dataStoreConfig.DataStoreLimitConfiguration.LimitWarning)
                        {
                            yellowOutputs.Add(new DataStoreOutputWithStatusImageModel() { DataStoreOutput = dataStoreOutput, Image = new BitmapImage(ResourceLinks.MonCheckWarning) });
                        }
                        else
                        {
                            greenOutputs.Add(new DataStoreOutputWithStatusImageModel() { DataStoreOutput = dataStoreOutput, Image = new BitmapImage(ResourceLinks.MonCheckOk) });
                        }
                    }
                }
                else
                {
                    greenOutputs.Add(new DataStoreOutputWithStatusImageModel() { DataStoreOutput = dataStoreOutput, Image = new BitmapImage(ResourceLinks.MonCheckOk) });
                }
            }
            // Each bucket is sorted by SerialNumber and then appended red, yellow, green into
            // DataStoreOutputs.
            redOutputs = redOutputs.OrderBy(x => x.DataStoreOutput.SerialNumber).ToList();
            yellowOutputs = yellowOutputs.OrderBy(x => x.DataStoreOutput.SerialNumber).ToList();
            greenOutputs = greenOutputs.OrderBy(x => x.DataStoreOutput.SerialNumber).ToList();

            DataStoreOutputs.AddRange(redOutputs);
            DataStoreOutputs.AddRange(yellowOutputs);
            DataStoreOutputs.AddRange(greenOutputs);
        }
    }
}
