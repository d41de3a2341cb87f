/*
 * Holds the values a dialog edits for one printer counter range: device name, IP address,
 * community, the chosen model and the selected configurations, all serializable as a data
 * contract. The model configurations passed to the constructor are kept by reference, and
 * FilteredConfigs narrows them to those belonging to SelectedModel.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DocuBoard.Inventory.Implementation.Services.PrinterCounter;

/// <summary>
/// Dieses Objekt stellt stellvertretend die Werte für den neuen und bearbeiten Dialog bereit.
/// </summary>
[DataContract]
public class PrinterCountRangeImpersonator
{
    private readonly ObservableCollection<PrinterCounterModelConfigurationImpersonator> _modelConfigs;

    public PrinterCountRangeImpersonator(
        ObservableCollection<PrinterCounterModelConfigurationImpersonator> modelConfigs)
    {
        _modelConfigs = modelConfigs;
        SelectedConfigs = new List<object>();
    }

    /// <summary>
    /// Recomputed on each read: with a SelectedModel whose I3D is 5, only configurations with
    /// ModelI3D 5 are returned; without a model or collection the result is a new empty list. It is
    /// not a data member, so it is not serialized.
    /// </summary>
    public List<PrinterCounterModelConfigurationImpersonator> FilteredConfigs =>
        SelectedModel != null && _modelConfigs != null
            ? _modelConfigs.Where(x => x.ModelI3D == SelectedModel.I3D).ToList()
            : new List<PrinterCounterModelConfigurationImpersonator>();

    /// <summary>
    /// Der eingegebene Gerätename.
    /// </summary>
    [DataMember]
    public string DeviceName { get; set; }

    [DataMember]
    public string IPAddress { get; set; }

    [DataMember]
    public string Community { get; set; }

    [DataMember]
    public PrinterCounterModelImpersonator SelectedModel { get; set; }

    [DataMember]
    public List<object> SelectedConfigs { get; set; }

    private void SelectedPrinterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(SelectedModel))
        {
            return;
        }
    }
}
