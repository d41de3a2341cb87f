/*
 * Builds the memory branch of a device's navigation tree and the grid shown for it. Initialize
 * stores the device id. LoadData then queries the asset management service twice, first for the
 * device's memory arrays and then for its memory modules, and shows an error box and stops if
 * either call fails. Modules are wrapped in HardwareMemoryTreeItemViewModel instances and grouped
 * under array nodes by MemoryArrayI3D; with exactly one array, the modules hang directly under
 * this node. LoadData also fills Columns and Data, either as one summary row per array or, when
 * the device has no arrays, as the modules' own rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory.Converter;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory
{
    public class HardwareMemoryRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementService;
        private readonly LongToBytesStringConverter _byteToGbStringConverter;
        /// <summary>
        /// Treats its input as kilobytes before converting to gigabytes. _byteToGbStringConverter
        /// leaves StartByteUnit at its default; each serves a different capacity column.
        /// </summary>
        private readonly LongToBytesStringConverter _kBtoGbStringConverter;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Set by Initialize and used as the only device id in both service queries, so Initialize
        /// must run before LoadData.
        /// </summary>
        private int _deviceI3D;
        private string _displayText;
        /// <summary>
        /// True when the array query returned exactly one array. It switches both the tree layout
        /// and GetMemoryArrayData to the single-array path.
        /// </summary>
        private bool _onlyOneMemoryArray;
        /// <summary>
        /// The one summary row built on the single-array path; it stays null otherwise.
        /// </summary>
        private IList<object> _onlyOneMemoryArrayData;
        /// <summary>
        /// Both stay null until LoadData reaches the column step, and remain null if either service
        /// call reports an error.
        /// </summary>
        private DisplayColumn[] _columns;
        private IList<object> _data;

        public HardwareMemoryRootTreeItemViewModel(
            IEventAggregator eventAggegator,
            IAssetManagementServerService assetManagementService,
            IMessageManager messageManager) :
            base(eventAggegator)
        {
            _assetManagementService = assetManagementService;
            _messageManager         = messageManager;
            Image                   = new BitmapImage(Resources.ResourceLinks.RAM);
            _kBtoGbStringConverter  = new LongToBytesStringConverter
                                      {
                                              ToByteUnit =
                                              DocuBoard.Common.Converter.LongToBytesStringConverter.ByteUnit.GigaBytes,
                                              StartByteUnit =
                                              DocuBoard.Common.Converter.LongToBytesStringConverter.OnlyByteUnit
                                                                        .KiloBytes
                                      };

            _byteToGbStringConverter = new LongToBytesStringConverter
                                       {
                                               ToByteUnit =
                                               DocuBoard.Common.Converter.LongToBytesStringConverter.ByteUnit.GigaBytes
                                       };
            _displayText             = Resources.LocalizedStrings.HyperVCheckOutputResultDetailsView_Arbeitsspeicher;
        }

        public override string DisplayText => _displayText;
        public override DisplayColumn[] Columns => _columns;
        public override IList<object> Data => _data;

        public void Initialize(int deviceI3D)
        {
            _deviceI3D = deviceI3D;
        }


        public override async Task LoadData()
        {
            var memoryArrays = await _assetManagementService.GetAssetManagementMemoryArraysByFilter(
                                          new AssetManagementMemoryArrayFilter
                                          {
                                                  DeviceI3Ds = new List<int> { _deviceI3D }
                                          });

            // The localized message gets a line break as {0} and the service message as {1}.
            // Returning here leaves Children, Columns and Data as they were.
            if (memoryArrays.IsError)
            {
                _messageManager.ShowError(string
                                          .Format(Resources.LocalizedStrings
                                                           .LoadData_EsIstFolgenderFehlerBeimLadenDerArbeitsspeicherArraysAufgetreten01,
                                                  Environment.NewLine, memoryArrays.Message),
                                          beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            _onlyOneMemoryArray = memoryArrays.Data.Count == 1;

            var memoryViews = new List<HardwareMemoryTreeItemViewModel>();

            // Modules are fetched for the whole device in one call and sorted into arrays locally
            // below.
            var result = await _assetManagementService.GetAllAssetManagementMemory(_deviceI3D);

            if (result.IsError)
            {
                _messageManager.ShowError(string
                                          .Format(Resources.LocalizedStrings
                                                           .LoadData_EsIstFolgenderFehlerBeimLadenDerArbeitsspeicherAufgetreten01,
                                                  Environment.NewLine, result.Message),
                                          beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // A null module list is handled as no modules, not as an error.
            if (result.Data != null)
                foreach (var memory in result.Data)
                {
                    var assetManagementMemoryTreeItemViewModel =
                            IoC.Get<HardwareMemoryTreeItemViewModel>();
                    assetManagementMemoryTreeItemViewModel.Initialize(memory);
                    memoryViews.Add(assetManagementMemoryTreeItemViewModel);
                }

            if (memoryArrays.Data.Count > 0)
            {
                foreach (var memoryArray in memoryArrays.Data)
                {
                    var memoryArrayViewModel = IoC.Get<HardwareMemoryArrayTreeItemViewModel>();

                    // Modules belong to an array when their MemoryArrayI3D equals the array's I3D;
                    // a module whose id matches no returned array ends up under no array node.
                    var memoryAssetManagementMemoryTreeItemViewModels = memoryViews.Where(
                                    x => x.Memory.MemoryArrayI3D == memoryArray.I3D)
                            .ToList();

                    memoryArrayViewModel.Initialize(_deviceI3D,
                                                    memoryAssetManagementMemoryTreeItemViewModels,
                                                    memoryArray);

                    // On the single-array path the array node is initialized but never added to
                    // Children. Its modules become direct children of this node instead.
                    if (_onlyOneMemoryArray)
                    {
                        memoryAssetManagementMemoryTreeItemViewModels.ForEach(
                                x => Children.Add(x));

                        _onlyOneMemoryArrayData = new List<object>
                                                  {
                                                          new
                                                          {
                                                                  // Mirrors the rows from GetMemoryArrayData: Array,
                                                                  // Total and Tag. Total sums the capacities of
                                                                  // modules already in Children, and Convert.ToInt64
                                                                  // turns a null capacity into 0. Modules without an
                                                                  // array are added later, so they are not counted.
                                                                  // Example: two modules of 8589934592 each give a
                                                                  // Total of 17179869184. Tag is the localized array
                                                                  // label followed by the part of the tag that matches
                                                                  // the beltetra.iid.Qz() pattern.
                                                                  Array = memoryArray,
                                                                  Total = Children
                                                                          .OfType<
                                                                                  HardwareMemoryTreeItemViewModel
                                                                          >().Sum(x => Convert
                                                                                      .ToInt64(x
                                                                                   .Memory
                                                                                   .Capacity)),
                                                                  Tag = $"{LocalizedStrings.UpdateDisplayText_SpeicherArray}{Regex.Match(memoryArray?.Tag ?? beltetra.iid.Nd(), beltetra.iid.Qz()).Value}"
                                                          }
                                                  };

                        // Fills {0} with the number of attached modules and {1} with the array's
                        // MemoryDevices value. For example, 2 modules in an array that reports 4
                        // devices yield the arguments 2 and 4.
                        _displayText = string.Format(
                                Resources.LocalizedStrings
                                         .HardwareMemoryRootTreeItemViewModel_LoadData_Arbeitsspeicher01,
                                memoryAssetManagementMemoryTreeItemViewModels.Count,
                                memoryArrayViewModel.MemoryArrayDto.MemoryDevices);
                        // Raises PropertyChanged with the name from beltetra.iid.GC() after
                        // _displayText is replaced, since DisplayText only reads the field and
                        // sends no notification itself.
                        OnPropertyChanged(new PropertyChangedEventArgs(beltetra.iid.GC()));
                    }
                    else
                    {
                        Children.Add(memoryArrayViewModel);
                    }
                }

                // Modules with no MemoryArrayI3D go directly under this node, after any array
                // nodes, on both the single-array and multi-array paths.
                foreach (var memory in memoryViews)
                {
                    if (memory.Memory.MemoryArrayI3D == null) Children.Add(memory);
                }

                // Array summary columns. The two capacity columns both convert to gigabytes but
                // start from different units, and the last three columns format their values
                // through dedicated converters.
                _columns = new[]
                           {
                                   new DisplayColumn(
                                           Resources.LocalizedStrings
                                                    .HardwareMemoryRootTreeItemViewModel_LoadData_SpeicherArray,
                                           beltetra.iid.bpT(), width: 147),
                                   new DisplayColumn(
                                           Resources.LocalizedStrings
                                                    .HardwareMemoryRootTreeItemViewModel_LoadData_Slots,
                                           beltetra.iid.belteTra(), width: 52),
                                   new DisplayColumn(
                                           Resources.LocalizedStrings
                                                    .HardwareMemoryRootTreeItemViewModel_LoadData_VerwKapazität,
                                           beltetra.iid.belteTra(), converter: _byteToGbStringConverter,
                                           width: 109),
                                   new DisplayColumn(
                                           Resources.LocalizedStrings
                                                    .HardwareMemoryRootTreeItemViewModel_LoadData_MaxKapazität,
                                           beltetra.iid.cCU(), converter: _kBtoGbStringConverter,
                                           width: 109),
                                   new DisplayColumn(
                                           Resources.LocalizedStrings
                                                    .HardwareMemoryRootTreeItemViewModel_LoadData_FehlerKorrektur,
                                           beltetra.iid.cCu(),
                                           converter: new MemoryErrorCorrectionToStringConverter()),
                                   new DisplayColumn(
                                           Resources.LocalizedStrings
                                                    .HardwareMemoryRootTreeItemViewModel_LoadData_Einsatz,
                                           beltetra.iid.cCV(), converter: new UseToStringConverter()),
                                   new DisplayColumn(
                                           Resources.LocalizedStrings
                                                    .ClientAdministrationView_Ort,
                                           beltetra.iid.cCv(), width: 223,
                                           converter: new LocationToStringConverter())
                           };

                // Runs after Children is complete, because on the multi-array path the rows are
                // read from the array nodes in Children.
                _data = GetMemoryArrayData();
            }
            else
            {
                // With no arrays, the grid reuses the first module's column set and concatenates
                // every module's Data rows. With no modules at all, Columns becomes null and Data
                // an empty list.
                _columns = memoryViews?.FirstOrDefault()?.Columns;
                _data = memoryViews?.SelectMany(x => x.Data).ToList();

                foreach (var memoryItem in memoryViews) Children.Add(memoryItem);
            }
        }

        /// <summary>
        /// Returns the prepared single row on the single-array path. Otherwise it builds one row
        /// per array node in Children, and Total sums that node's module capacities. An array node
        /// with no modules gets a Total of 0.
        /// </summary>
        private IList<object> GetMemoryArrayData()
        {
            if (_onlyOneMemoryArray)
                return _onlyOneMemoryArrayData;

            return Children.OfType<HardwareMemoryArrayTreeItemViewModel>()
                           .Select(f => new
                                        {
                                                Array = f.MemoryArrayDto,
                                                Total = f.Children.OfType<
                                                        HardwareMemoryTreeItemViewModel>().Sum(
                                                        x => Convert.ToInt64(x.Memory.Capacity)),
                                                Tag = $"{LocalizedStrings.UpdateDisplayText_SpeicherArray}{Regex.Match(f?.MemoryArrayDto?.Tag ?? beltetra.iid.Nd(), beltetra.iid.Qz()).Value}"
                                        }).ToList<object>();
        }

        /// <summary>
        /// Selects the array node whose MemoryArrayDto is the same object as data. If no node
        /// matches, nothing is selected.
        /// </summary>
        public override void DetailsRequested(object data)
        {
            var memoryArrayViewModel = Children.OfType<HardwareMemoryArrayTreeItemViewModel>()
                                               .FirstOrDefault(f => f.MemoryArrayDto == data);
            if (memoryArrayViewModel != null) memoryArrayViewModel.IsSelected = true;
        }
    }
}
