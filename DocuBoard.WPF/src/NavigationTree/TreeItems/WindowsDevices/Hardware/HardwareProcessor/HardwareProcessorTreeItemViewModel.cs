/*
 * Represents one processor under the processor root node. It keeps the processor's DTO, shows its
 * Name as the tree label, and exposes that DTO as a single data row. The columns cover the same
 * fields as the root, with DeviceID hidden.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareProcessor
{
    public class HardwareProcessorTreeItemViewModel : TreeItemViewModel
    {
        #region Attributes

        /// <summary>
        /// Null until Initialize assigns it. DisplayText dereferences it, so the item must be
        /// initialized before its label is read, which the root does immediately after resolving
        /// it.
        /// </summary>
        public AssetManagementProcessorDTO Processor { get; set; }
        
        /// <inheritdoc cref="TreeItemAttribute.DisplayText" />
        public override string DisplayText => Processor.Name ?? string.Empty;

        /// <inheritdoc cref="TreeItemAttribute.Data" />
        public override IList<object> Data => new object[] { Processor };
        
        /// <inheritdoc cref="TreeItemAttribute.Columns" />
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(nameof(AssetManagementProcessorDTO.DeviceID), nameof(AssetManagementProcessorDTO.DeviceID), visible: false,
                minWidth: 270),
            new DisplayColumn(LocalizedStrings.Beschreibung, nameof(AssetManagementProcessorDTO.Description), minWidth: 270),
            new DisplayColumn(LocalizedStrings.HardwareProcessorRootTreeItemViewModel_MaximaleTaktrate,
                nameof(AssetManagementProcessorDTO.MaxClockSpeed)),
            new DisplayColumn(LocalizedStrings.HardwareProcessorRootTreeItemViewModel_AnzahlDerKernel,
                nameof(AssetManagementProcessorDTO.NumberOfCores)),
            new DisplayColumn(LocalizedStrings.AssignJobToDevicesView_Architektur, nameof(AssetManagementProcessorDTO.Architecture)),
            new DisplayColumn(LocalizedStrings.HardwareProcessorTreeItemViewModel_CPUID, nameof(AssetManagementProcessorDTO.ProcessorId)),
            new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, nameof(AssetManagementProcessorDTO.Manufacturer))
        };
        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="HardwareProcessorTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggegator">Message Bus</param>
        public HardwareProcessorTreeItemViewModel(IEventAggregator eventAggegator)
            : base(eventAggegator)
        {
            // Uses the same CPU icon as the processor root node, so parent and children share one
            // image.
            Image = new BitmapImage(ResourceLinks.CPU);
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Takes the DTO exactly as the root's LoadData passes it. The root's Data and
        /// DetailsRequested read this property back, so replacing it later changes what the root
        /// lists and matches.
        /// </summary>
        public void Initialize(AssetManagementProcessorDTO processor)
        {
            Processor = processor;
        }

        #endregion
    }
}
