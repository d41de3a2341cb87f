using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Caliburn.Micro;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount
{
    /// <summary>
    /// A printer entered in the printer counter wizard: its address, SNMP community, model and the
    /// counters chosen for it.
    /// </summary>
    [DataContract]
    public class PrinterCountRange : PropertyChangedBase
    {
        private readonly ObservableCollection<PrinterCounterModelConfiguration> _modelConfigs;
        private PrinterCounterModel _selectedModel;

        public PrinterCountRange(ObservableCollection<PrinterCounterModelConfiguration> modelConfigs)
        {
            _modelConfigs = modelConfigs;
            SelectedConfigs = new List<object>();
        }

        /// <summary>
        /// The configurations of the selected model; empty while no model is selected.
        /// </summary>
        public List<PrinterCounterModelConfiguration> FilteredConfigs =>
            SelectedModel != null && _modelConfigs != null
                ? _modelConfigs.Where(x => x.ModelI3D == SelectedModel.I3D).ToList()
                : new List<PrinterCounterModelConfiguration>();

        /// <summary>
        /// The printer's SNMP detail; 0 for a printer entered by hand.
        /// </summary>
        [DataMember]
        public int PrinterI3D { get; set; }

        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string Community { get; set; }

        [DataMember]
        public PrinterCounterModel SelectedModel
        {
            get => _selectedModel;
            set
            {
                _selectedModel = value;
                NotifyOfPropertyChange(() => SelectedModel);
                NotifyOfPropertyChange(() => FilteredConfigs);
            }
        }

        /// <summary>
        /// The chosen counters; the selection list of the page holds them as objects.
        /// </summary>
        [DataMember]
        public List<object> SelectedConfigs { get; set; }
    }
}
