/*
 * Shows one click-counter reading as a single tree item. Initialize stores the reading, raises a
 * change notification for DisplayText and picks the icon from CounterType. DisplayText, Columns
 * and Data all read from the stored DTO. DisplayText dereferences PrinterCount, so Initialize must
 * run before it is read, and Data yields a single null row until then.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ClickCounter;
using DevExpress.Xpf.Editors.Settings;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.PrinterCounts
{
    public class PrinterCountsTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Format "d" is the short date pattern, so the ScanDate column shows the date without a
        /// time.
        /// </summary>
        private readonly DateEditSettings _showDateTime = new DateEditSettings
        {
            DisplayFormat = "d"
        };

        public PrinterCountsTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        public DeviceClickCounterUnassignedDTO PrinterCount { get; set; }

        public override string DisplayText
        {
            // For a reading with CounterType "1" and CounterValue 1520, this gives the short scan
            // date followed by " (1, 1520)".
            get { return $"{PrinterCount.ScanDate.ToShortDateString()} ({PrinterCount.CounterType}, {PrinterCount.CounterValue})"; }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                // The second argument of each column names a DTO property, so these strings must
                // match the property names of DeviceClickCounterUnassignedDTO.
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.AgentDeploymentRulesView_Gerätename, "DeviceName"),
                    new DisplayColumn(LocalizedStrings.PrinterCountsTreeItemViewModel_FarbeSchwarz, "CounterType"),
                    new DisplayColumn(LocalizedStrings.PrinterCountsTreeItemViewModel_Zählerstand, "CounterValue"),
                    new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, "Serialnumber"),
                    new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, "Producer"),
                    new DisplayColumn(LocalizedStrings.HyperVHostView_ScanDatum, "ScanDate", _showDateTime)
                };
            }
        }

        public override IList<object> Data
        {
            get
            {
                // Wrapping the single DTO in a one-element array makes the grid show exactly one
                // row for this item.
                return new[]
                {
                    PrinterCount
                };
            }
        }

        public void Initialize(DeviceClickCounterUnassignedDTO printerCount)
        {
            PrinterCount = printerCount;

            // DisplayText is computed from PrinterCount and has no setter, so its change has to be
            // raised by hand once the DTO is replaced.
            NotifyOfPropertyChange(() => DisplayText);
            // Only a CounterType equal to "1" selects the colour image; any other value gets the
            // black one. CounterType must not be null here.
            Image = PrinterCount.CounterType.ToLower() == "1" ? new BitmapImage(ResourceLinks.PrinterCountColor) : new BitmapImage(ResourceLinks.PrinterCountBlack);
        }
    }
}
