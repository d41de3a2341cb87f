/*
 * Serializable copy of a PrinterCounterModelDTO describing a printer model and the OID strings
 * read for it. The constructor copies all eight properties from the DTO and ToDto builds a new DTO
 * from them. Its I3D is the key that configuration objects reference through ModelI3D.
 */
using System.Runtime.Serialization;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Data.WebServices.Monitoring;
using System.ComponentModel;
using System;

namespace DocuBoard.Inventory.Implementation.Services.PrinterCounter;

/// <summary>
/// Dieses Objekt stellt stellvertretend die Werte für den neuen und bearbeiten Dialog bereit.
/// </summary>
[DataContract]
public class PrinterCounterModelImpersonator
{
    [DataMember]
    public int I3D { get; set; }

    [DataMember]
    public string ModelName { get; set; }

    [DataMember]
    public string ArticleCode { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public string SerialNumberOID { get; set; }

    [DataMember]
    public string ManufacturerOID { get; set; }

    [DataMember]
    public string ManufacturerName { get; set; }

    [DataMember]
    public string DeviceNameOID { get; set; }

    public PrinterCounterModelImpersonator(PrinterCounterModelDTO dto)
    {
        I3D = dto.I3D;
        ModelName = dto.ModelName;
        ArticleCode = dto.ArticleCode;
        Description = dto.Description;
        SerialNumberOID = dto.SerialNumberOID;
        ManufacturerOID = dto.ManufacturerOID;
        ManufacturerName = dto.ManufacturerName;
        DeviceNameOID = dto.DeviceNameOID;
    }

    /// <summary>
    /// Marked obsolete so that direct calls in code produce a warning; objects built this way start
    /// with every property at its default.
    /// </summary>
    [Obsolete("This constructor is for serialization only.")]
    public PrinterCounterModelImpersonator()
    { }

    /// <summary>
    /// Returns a new DTO on each call, so later changes to that DTO do not flow back into this
    /// object.
    /// </summary>
    public PrinterCounterModelDTO ToDto()
    {
        var dto = new PrinterCounterModelDTO();
        dto.I3D = I3D;
        dto.ModelName = ModelName;
        dto.ArticleCode = ArticleCode;
        dto.Description = Description;
        dto.SerialNumberOID = SerialNumberOID;
        dto.ManufacturerOID = ManufacturerOID;
        dto.ManufacturerName = ManufacturerName;
        dto.DeviceNameOID = DeviceNameOID;
        return dto;
    }
}
