/*
 * Groups the click-counter readings of one SNMP device under a root tree node. Initialize stores
 * the device id. LoadData awaits the server service for that device's counters and adds one
 * PrinterCountsTreeItemViewModel child per DTO. Data rebuilds a sorted list from those children
 * each time it is read. Initialize has to come before LoadData, otherwise device id 0 is
 * requested. LoadData appends without clearing Children, so calling it twice adds a second set of
 * children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ClickCounter;
using DevExpress.Xpf.Editors.Settings;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.PrinterCounts
{
    public class RootPrinterCountTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// This service is used only by LoadData to fetch the counters.
        /// </summary>
        private readonly IAssetManagementServerService _browser;
        private readonly DateEditSettings _showDateTime = new DateEditSettings
        {
            DisplayFormat = "d"
        };
        /// <summary>
        /// Stays 0 until Initialize sets it, and LoadData passes it unchanged to the service.
        /// </summary>
        private int _snmpDeviceI3D;

        public RootPrinterCountTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService browser) : base(eventAggregator)
        {
            _browser = browser;
            // The icon is fixed for the root, unlike the children, which choose theirs per
            // reading.
            Image = ResourceLinks.PrinterCountColor.GetCachedImage();
        }

        public void Initialize(int snmpDeviceI3D)
        {
            _snmpDeviceI3D = snmpDeviceI3D;

            NotifyOfPropertyChange(() => DisplayText);
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                // Omits the device-name column the leaf item shows; every row here comes from the
                // single device passed to Initialize.
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.PrinterCountsTreeItemViewModel_FarbeSchwarz, "CounterType")
                    {
                        Width = 130
                    },
                    new DisplayColumn(LocalizedStrings.PrinterCountsTreeItemViewModel_Zählerstand, "CounterValue"),
                    new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, "Serialnumber"),
                    new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, "Producer"),
                    new DisplayColumn(LocalizedStrings.HyperVHostView_ScanDatum, "ScanDate", _showDateTime),
                };
            }
        }

        public override IList<object> Data
        {
            get
            {
                // Children of other types and children without a DTO are skipped. Sorting is
                // newest scan first, then CounterType as a string. For example, a later scan with
                // types "1" and "0" and an earlier scan with "1" come out as later/"0", later/"1",
                // earlier/"1".
                return Children.Where(x => x is PrinterCountsTreeItemViewModel)
                    .Select(x => ((PrinterCountsTreeItemViewModel)x).PrinterCount)
                    .Where(x => x != null)
                    .OrderByDescending(x => x.ScanDate)
                    .ThenBy(x => x.CounterType)
                    .Cast<object>()
                    .ToList();
            }
        }

        public override string DisplayText => LocalizedStrings.RootPrinterCountTreeItemViewModel_Zählerstännde;

        public override async Task LoadData()
        {
            // An exception from the service call leaves LoadData before any child is added.
            var clickCounter = await _browser.GetClickCounterByPrinterId(_snmpDeviceI3D);

            foreach (DeviceClickCounterUnassignedDTO dto in clickCounter.Data.EmptyIfNull())
            {
                // Each child is resolved from Caliburn.Micro's IoC container and then given its
                // own DTO.
                var vmc = IoC.Get<PrinterCountsTreeItemViewModel>();
                vmc.Initialize(dto);

                // Added children feed both the tree and the Data list above.
                Children.Add(vmc);
            }
        }
    }
}
