using System.Runtime.Serialization;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount
{
    /// <summary>
    /// A printer model of the printer counter wizard, with the OIDs its counters are read from.
    /// </summary>
    [DataContract]
    public class PrinterCounterModel
    {
        [System.Obsolete("This constructor is for serialization only.")]
        public PrinterCounterModel()
        {
        }

        public PrinterCounterModel(PrinterCounterModelDTO dto)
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

        public PrinterCounterModelDTO ToDto()
        {
            return new PrinterCounterModelDTO
            {
                I3D = I3D,
                ModelName = ModelName,
                ArticleCode = ArticleCode,
                Description = Description,
                SerialNumberOID = SerialNumberOID,
                ManufacturerOID = ManufacturerOID,
                ManufacturerName = ManufacturerName,
                DeviceNameOID = DeviceNameOID
            };
        }
    }
}
