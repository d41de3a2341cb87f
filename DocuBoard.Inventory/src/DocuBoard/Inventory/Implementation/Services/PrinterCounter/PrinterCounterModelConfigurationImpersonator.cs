/*
 * Serializable copy of a PrinterCounterModelConfigurationDTO for the new and edit dialogs. The
 * constructor copies six fields from the DTO and ToDto copies them back into a fresh DTO, so a
 * round trip keeps all six values.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Interfaces.DocuBoard;

namespace DocuBoard.Inventory.Implementation.Services.PrinterCounter;

/// <summary>
/// Dieses Objekt stellt stellvertretend die Werte für den neuen und bearbeiten Dialog bereit.
/// </summary>
[DataContract]
public class PrinterCounterModelConfigurationImpersonator
{
    public PrinterCounterModelConfigurationImpersonator(PrinterCounterModelConfigurationDTO dto)
    {
        I3D = dto.I3D;
        ModelI3D = dto.ModelI3D;
        CounterOID = dto.CounterOID;
        Description = dto.Description;
        SerialNumber = dto.SerialNumber;
        Mode = dto.Mode;
    }

    /// <summary>
    /// Marked obsolete so that direct calls in code produce a warning; objects built this way start
    /// with every property at its default.
    /// </summary>
    [Obsolete("This constructor is for serialization only.")]
    public PrinterCounterModelConfigurationImpersonator()
    {
    }

    [DataMember] public int I3D { get; set; }

    /// <summary>
    /// Links the configuration to a PrinterCounterModelImpersonator.I3D;
    /// PrinterCountRangeImpersonator.FilteredConfigs filters on this value.
    /// </summary>
    [DataMember] public int ModelI3D { get; set; }

    [DataMember] public string CounterOID { get; set; }

    [DataMember] public string Description { get; set; }

    [DataMember] public string SerialNumber { get; set; }

    [DataMember] public PrinterCounterMode Mode { get; set; }

    public PrinterCounterModelConfigurationDTO ToDto()
    {
        var dto = new PrinterCounterModelConfigurationDTO();
        dto.I3D = I3D;
        dto.ModelI3D = ModelI3D;
        dto.CounterOID = CounterOID;
        dto.Description = Description;
        dto.SerialNumber = SerialNumber;
        dto.Mode = Mode;
        return dto;
    }
}
