/*
 * Loads backup statistics for a given list of customers and turns them into flat rows for display.
 * The view model is initialized with the customer list and fetches statistics for all customers
 * from the backup service. It keeps only entries whose customer number appears in that list, and
 * labels each with that customer's name. A failed call shows an error message and leaves
 * CustomerStatistic unassigned. RmmBackupStatisticModel is the row type, with the timestamp
 * already formatted as a day.month.year string.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Comet;
using DocuBoard.WPF.Implementations;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.CometBackup.Views.Statistic
{
    public sealed class RmmBackupCustomerStatisticViewModel : RiverViewModel<List<(int CustomerI3D, string CustomerName)>>
    {
        private readonly IMessageManager _messageManager;
        
        private readonly ICometBackupService _backupService;
        
        private ObservableCollection<RmmBackupStatisticModel> _customerStatistic;

        public RmmBackupCustomerStatisticViewModel(IMessageManager messageManager, ICometBackupService backupService) : base(messageManager, nameof(RmmBackupCustomerStatisticViewModel), WindowSettings.WithSize(900, 600, 900, 600), false)
        {
            _messageManager = messageManager;
            _backupService = backupService;
        }

        /// <summary>
        /// Only the overload that receives the customer list loads data; initializing without that
        /// list throws.
        /// </summary>
        protected override Task DoInitialize()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// These statistics are read-only here, so saving throws.
        /// </summary>
        protected override Task Save()
        {
            throw new System.NotSupportedException();
        }

        protected override async Task DoInitialize(List<(int CustomerI3D, string CustomerName)> customerInfo)
        {
            var result = await _backupService.GetRmmBackupCustomerStatistic();

            // On success the rows replace CustomerStatistic. On failure the service's message is
            // shown and no collection is created.
            if (result.IsSuccess)
            {
                CreateUiModel(result.Data, customerInfo);
                return;
            }
            
            _messageManager.ShowError("Fehler aufgetreten: " + result.Message, BaseStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        private void CreateUiModel(List<RmmBackupCustomerStatisticDTO> data, List<(int CustomerI3D, string CustomerName)> customerInfo)
        {
            // A new collection is assigned first, so each load replaces the bound collection and
            // raises one change notification before rows are added to it.
            CustomerStatistic = new ObservableCollection<RmmBackupStatisticModel>();

            // Customers appear in the order of customerInfo, and customers without any statistic
            // are skipped. Statistics for customers not in the list are dropped. Example:
            // customers (7, A) and (9, B), with statistics for 9 and 5, yield only B's rows.
            customerInfo.Where(x => data.Any(y => y.CustomerI3D == x.CustomerI3D))
                .ForEach(x =>
                {
                    // Within one customer the rows run newest first. Every statistic becomes its
                    // own row, so a customer with three snapshots gives three rows.
                    var modelCollection =
                        data
                            .OrderByDescending(z => z.TimeStamp)
                            .Where(customerStatistic => customerStatistic.CustomerI3D == x.CustomerI3D)
                            .Select(statistic => new RmmBackupStatisticModel()
                            {
                                CustomerName = x.CustomerName,
                                CustomerI3D = x.CustomerI3D,
                                TimeStamp = statistic.TimeStamp.ToString("dd.MM.yyyy"),
                                BackupCapacityUsedInGb = statistic.BackupCapacityUsedInGb,
                                CountConnectedDevices = statistic.CountConnectedDevices,
                                CountEngineWinDisk = statistic.CountEngineWinDisk,
                                CountEngineHyperV = statistic.CountEngineHyperV,
                                CountEngineMongodb = statistic.CountEngineMongodb,
                                CountEngineStdout = statistic.CountEngineStdout,
                                CountEngineMysql = statistic.CountEngineMysql,
                                CountEngineMssql = statistic.CountEngineMssql,
                                CountEngineExchangeEdb = statistic.CountEngineExchangeEdb,
                                CountEngineSystemState = statistic.CountEngineSystemState,
                                CountEngineWindowsSystem = statistic.CountEngineWindowsSystem,
                                CountEngineVssWriter = statistic.CountEngineVssWriter,
                                CountEngineMsOffice = statistic.CountEngineMsOffice,
                                CountEngineEvteTo = statistic.CountEngineEvteTo
                            });

                    CustomerStatistic.AddRange(modelCollection);
                })
                .ToObservableCollection();
        }

        public ObservableCollection<RmmBackupStatisticModel> CustomerStatistic
        {
            get => _customerStatistic;
            set => Set(ref _customerStatistic, value);
        }
    }

    /// <summary>
    /// One display row per statistic snapshot. Values are copied from the service's entry, except
    /// the name, which comes from the customer list.
    /// </summary>
    public class RmmBackupStatisticModel
    {
        public int CustomerI3D { get; set; }

        public string CustomerName { get; set; }

        public string TimeStamp { get; set; }

        public decimal BackupCapacityUsedInGb { get; set; }

        public int CountConnectedDevices { get; set; }

        public int CountEngineWinDisk { get; set; }

        public int CountEngineHyperV { get; set; }

        public int CountEngineMongodb { get; set; }

        public int CountEngineStdout { get; set; }

        public int CountEngineMysql { get; set; }

        public int CountEngineMssql { get; set; }

        public int CountEngineExchangeEdb { get; set; }

        public int CountEngineSystemState { get; set; }

        public int CountEngineWindowsSystem { get; set; }

        public int CountEngineVssWriter { get; set; }

        public int CountEngineMsOffice { get; set; }

        public int CountEngineEvteTo { get; set; }
    }
}
