/*
 * Represents one memory module as a node in the navigation tree, backed by an
 * AssetManagementMemoryDTO supplied through Initialize. The Data, DisplayText and Columns getters
 * read the Memory property afresh on every access. Initialize, or a direct set of Memory, must
 * therefore come before any of them is used, and a later change to Memory alters what they return
 * next. Columns describes a grid of the module's properties, and formats capacity through a
 * converter created once in the constructor.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory
{
    public class HardwareMemoryTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Created once per instance and reused by the Capacity column on every Columns read, even
        /// though that getter builds new column objects each time.
        /// </summary>
        private readonly LongToBytesStringConverter _longToGbStringConverter;

        public HardwareMemoryTreeItemViewModel(IEventAggregator eventAggegator) : base(eventAggegator)
        {
            // Configured with the GB byte unit; this is the only converter attached to any column.
            _longToGbStringConverter = new LongToBytesStringConverter() { ToByteUnit = DocuBoard.Common.Converter.LongToBytesStringConverter.ByteUnit.GB };

            Image = new BitmapImage(ResourceLinks.RAM);
        }

        public AssetManagementMemoryDTO Memory { get; set; }

        public override IList<object> Data
        {
            // Builds a new one-element array around the current Memory on each read. The getter
            // therefore never returns what was stored through the setter below, and while Memory
            // is unset it returns an array holding a single null.
            get { return new object[] { Memory }; }
            protected set => base.Data = value;
        }

        public override string DisplayText
        {
            get
            {
                // Memory must be set before this is read, because a null Memory throws
                // NullReferenceException here. The capacity fallback is used only when both fields
                // are null, empty or whitespace. Manufacturer "X" with no serial number still
                // takes the second branch and shows "X - ".
                if (string.IsNullOrWhiteSpace(Memory.Manufacturer) && string.IsNullOrWhiteSpace(Memory.SerialNumber))
                {
                    // The space inside the braces belongs to the expression, not the output.
                    // Capacity appears as the raw number rather than through the GB converter,
                    // e.g. "8589934592 - " followed by Caption.
                    return $"{ Memory.Capacity} - {Memory.Caption}";
                }

                return $"{ Memory.Manufacturer} - {Memory.SerialNumber}";
            }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                // A new array is built on every read. Each column pairs a header with the bare
                // member name that nameof yields, such as "PartNumber". Most headers are localized
                // strings, and a few are literals or the nameof text itself. Only Capacity passes
                // a converter, and some columns set a width.
                return new[]
                {
                     new DisplayColumn("Tag", nameof(Memory.Tag), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryArrayTreeItemViewModel_Teilnummer, nameof(Memory.PartNumber), null, false, width:150),
                     new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, nameof(Memory.SerialNumber), null, false),
                     new DisplayColumn(LocalizedStrings.Typ, nameof(Memory.Name), null, false),
                     new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, nameof(Memory.Manufacturer), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryArrayTreeItemViewModel_Geschwindigkeit, nameof(Memory.Speed), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryArrayTreeItemViewModel_Kapazität, nameof(Memory.Capacity), null, false, null, _longToGbStringConverter),
                     new DisplayColumn(LocalizedStrings.Beschreibung, nameof(Memory.Caption), null, false, width:200),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_WMIKlassenname, nameof(Memory.CimClass), null, false, width:150),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Bandbreite, nameof(Memory.DataWidth), null, false),
                     new DisplayColumn(LocalizedStrings.Beschreibung, nameof(Memory.Description), null, false, width:200),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Steckplatz, nameof(Memory.DeviceLocator), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Formfaktor, nameof(Memory.FormFactor), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Speichertyp, nameof(Memory.MemoryType), null, false),
                     new DisplayColumn(LocalizedStrings.AgentDashboardView_Installationsdatum, nameof(Memory.InstallDate), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_InterleaveDatenTiefe, nameof(Memory.InterleaveDataDepth), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_InterleavePosition, nameof(Memory.InterleavePosition), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_SpeicherTyp, nameof(Memory.MemoryType), null, false),
                     new DisplayColumn("ID", nameof(Memory.Id), null, false),
                     new DisplayColumn(nameof(Memory.Model), nameof(Memory.Model), null, false, width:200),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_ZusätzlicheInformationen, nameof(Memory.AdditionalInformation), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Reihenposition, nameof(Memory.RowPosition), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Angeschalten, nameof(Memory.PoweredOn), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Entfernbar, nameof(Memory.RemovableBool), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Austauschbar, nameof(Memory.ReplaceableBool), null, false),
                     new DisplayColumn(nameof(Memory.SerialNumber), nameof(Memory.SerialNumber), null, false),
                     new DisplayColumn(LocalizedStrings.PingCheckOutputResultDetailsView_Status, nameof(Memory.Status), null, false),
                     new DisplayColumn(nameof(Memory.TotalWidth), nameof(Memory.TotalWidth), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_Bandbreite, nameof(Memory.DataWidth), null, false),
                     new DisplayColumn(LocalizedStrings.HardwareMemoryTreeItemViewModel_TypDetails, nameof(Memory.TypeDetail), null, false),
                     new DisplayColumn(nameof(Memory.Version), nameof(Memory.Version), null, false)
                };
            }
        }

        public void Initialize(AssetManagementMemoryDTO memory)
        {
            // Only assigns the reference and raises no change notification here, so values of
            // Data, DisplayText or Columns that were already read are not refreshed by this call
            // alone.
            Memory = memory;
        }
    }
}
