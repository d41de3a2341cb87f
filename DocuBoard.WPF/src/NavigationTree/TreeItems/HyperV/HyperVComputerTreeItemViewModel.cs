/*
 * Shows one Hyper-V computer system as a navigation tree node, labelled with its element name and
 * offering the computer as the grid's data source. Initialize stores the computer and adds a
 * custom-category child keyed to this computer and to the customer found among the node's
 * ancestors. DisplayText and Data both read Computer, so both depend on Initialize or the setter
 * running first.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Converter;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV
{
    public class HyperVComputerTreeItemViewModel : TreeItemViewModel
    {
        public HyperVComputerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.HyperV);
        }

        public override string DisplayText
        {
            get
            {
                // Throws if Computer is still null, so the label only works after Initialize.
                return Computer.ElementName;
            }
        }

        public AssetManagementHVComputerSystemDTO Computer { get; set; }

        public override IList<object> Data
        {
            get
            {
                // A new one-item list on each read, so the grid shows exactly one row: this
                // computer.
                return new List<object> { Computer };
            }
        }

        /// <summary>
        /// The second argument of each column names a computer property as a string. The three
        /// status columns use converters to show their raw values as text.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new ("Id", "I3D"),
            new (LocalizedStrings.HyperVHostView_Betriebsstatus, "OperationalStatus", valueConverter: new HvVComputerOperationalStatusToStringConverter()),
            new (LocalizedStrings.HyperVHostView_Gesundheitszustand, "HealthStatus", valueConverter: new HvVComputerHealthStatusToStringConverter()),
            new (LocalizedStrings.Zustand, "EnabledState", valueConverter: new HvVComputerEnabledStateToStringConverter()),
            new (LocalizedStrings.Beschreibung, "Description", width: 155),
            new (LocalizedStrings.LetzteInventarisierung, "AsOfDateTime"),
        };

        public void Initialize(AssetManagementHVComputerSystemDTO computer)
        {
            // kunde.Customer is read without a null check, so the node must already sit under a
            // customer node.
            var kunde = GetParent<CustomerTreeItemViewModel>();

            Computer = computer;
            var customField = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            // The child is keyed by computer id, object kind Computer and customer id.
            customField.Initialize(computer.I3D, Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind.Computer, kunde.Customer.I3D);
            Children.Add(customField);
        }
    }
}
