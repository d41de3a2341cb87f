/*
 * Represents one memory array of a Windows device as a navigation tree node, with the array's
 * memory modules as its children. The root memory node creates it and passes the module view
 * models and the array DTO to Initialize. Initialize adds the modules to Children and rebuilds the
 * display text. Data then exposes each child module's Memory object as a grid row under the
 * columns defined here. DetailsRequested maps a row picked in the grid back to the child node that
 * owns it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory
{
    public class HardwareMemoryArrayTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Formats the capacity column in gigabytes; it is built once in the constructor and reused
        /// on every read of Columns.
        /// </summary>
        private readonly LongToBytesStringConverter _longToGBStringConverter;
        private          string                     _displayText;
        /// <summary>
        /// Keeps the module list given to Initialize so UpdateDisplayText can use it; it stays null
        /// until Initialize runs.
        /// </summary>
        private List<HardwareMemoryTreeItemViewModel> _hardwareMemoryTreeItemViewModels;

        public HardwareMemoryArrayTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            // Initial text, shown until Initialize replaces it through UpdateDisplayText.
            _displayText = beltetra.iid.Cwu();
            _longToGBStringConverter = new LongToBytesStringConverter
                                       {
                                               ToByteUnit =
                                               DocuBoard.Common.Converter.LongToBytesStringConverter
                                                       .ByteUnit.GigaBytes
                                       };
            Image = new BitmapImage(Resources.ResourceLinks.RAM);
        }

        public override string DisplayText => _displayText;

        /// <summary>
        /// A new array is built on each read. Each column pairs a header with the value from a
        /// beltetra.iid call, and only the capacity column passes its value through the gigabyte
        /// converter.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
                                                   {
                                                           new DisplayColumn(
                                                                   beltetra.iid.Lq(),
                                                                   beltetra.iid.CkJ()),
                                                           new DisplayColumn(
                                                                   LocalizedStrings
                                                                           .HardwareMemoryArrayTreeItemViewModel_Teilnummer,
                                                                   beltetra.iid.CwV(), width: 200),
                                                           new DisplayColumn(
                                                                   LocalizedStrings
                                                                           .MonEvteToCheckEditView_Seriennummer,
                                                                   beltetra.iid.Vw()),
                                                           new DisplayColumn(
                                                                   LocalizedStrings.Typ,
                                                                   beltetra.iid.bV()),
                                                           new DisplayColumn(
                                                                   LocalizedStrings
                                                                           .VendorWarrantyCheckOutputResultDetailsView_Hersteller,
                                                                   beltetra.iid.Li()),
                                                           new DisplayColumn(
                                                                   LocalizedStrings
                                                                           .HardwareMemoryArrayTreeItemViewModel_Geschwindigkeit,
                                                                   beltetra.iid.Ng()),
                                                           new DisplayColumn(
                                                                   LocalizedStrings
                                                                           .HardwareMemoryArrayTreeItemViewModel_Kapazität,
                                                                   beltetra.iid.CwO(),
                                                                   converter: _longToGBStringConverter)
                                                   };

        /// <summary>
        /// Rows are read from the current Children, so modules added by Initialize appear here;
        /// OfType drops children of any other type.
        /// </summary>
        public override IList<object> Data => Children.OfType<HardwareMemoryTreeItemViewModel>()
                                                      .Select(f => f.Memory).ToList<object>();

        public AssetManagementMemoryArrayDTO MemoryArrayDto { get; private set; }

        /// <summary>
        /// Selects the child whose Memory is the same object as the row passed in. Because data is
        /// typed object, == compares references, so only row objects taken from Data match. A row
        /// that matches nothing changes no selection.
        /// </summary>
        public override void DetailsRequested(object data)
        {
            var memoryViewModel = Children.OfType<HardwareMemoryTreeItemViewModel>()
                                          .FirstOrDefault(f => f.Memory == data);
            if (memoryViewModel != null) memoryViewModel.IsSelected = true;
        }

        /// <summary>
        /// Must run before the node is shown, since MemoryArrayDto and the module list are null
        /// until then. A null module list leaves Children unchanged, and the last part of the
        /// display text then interpolates as empty.
        /// </summary>
        public void Initialize(int deviceI3D, List<HardwareMemoryTreeItemViewModel> hardwareMemoryTreeItemViewModels, AssetManagementMemoryArrayDTO memoryArray)
        {
            MemoryArrayDto = memoryArray;
            _hardwareMemoryTreeItemViewModels = hardwareMemoryTreeItemViewModels;
            hardwareMemoryTreeItemViewModels?.ForEach(x => Children.Add(x));

            UpdateDisplayText();
        }

        private void UpdateDisplayText()
        {
            // A null DTO or null Tag falls back to the text from beltetra.iid.Nd() before
            // matching. Regex.Match gives an empty Value when nothing matches, so such a tag adds
            // nothing to the label.
            var tag = Regex.Match(MemoryArrayDto?.Tag ?? beltetra.iid.Nd(), beltetra.iid.Qz()).Value;

            _displayText = $"{LocalizedStrings.UpdateDisplayText_SpeicherArray}{tag}{beltetra.iid.Hr()}{_hardwareMemoryTreeItemViewModels?.Count / MemoryArrayDto?.MemoryDevices}";

            // DisplayText only reads _displayText, so bindings see the new text only after this
            // notification.
            NotifyOfPropertyChange(nameof(DisplayText));
        }
    }
}
