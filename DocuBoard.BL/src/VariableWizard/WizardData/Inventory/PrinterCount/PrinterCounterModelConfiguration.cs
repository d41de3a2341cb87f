using System.Runtime.Serialization;
using Bradefen.Interfaces.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount
{
    /// <summary>
    /// One counter of a printer model: the OID it is read from and what it counts.
    /// </summary>
    [DataContract]
    public class PrinterCounterModelConfiguration
    {
        [System.Obsolete("This constructor is for serialization only.")]
        public PrinterCounterModelConfiguration()
        {
        }

        public PrinterCounterModelConfiguration(PrinterCounterModelConfigurationDTO dto)
        {
            I3D = dto.I3D;
            ModelI3D = dto.ModelI3D;
            CounterOID = dto.CounterOID;
            Description = dto.Description;
            SerialNumber = dto.SerialNumber;
            Mode = dto.Mode;
        }

        [DataMember] public int I3D { get; set; }

        [DataMember] public int ModelI3D { get; set; }

        [DataMember] public string CounterOID { get; set; }

        [DataMember] public string Description { get; set; }

        [DataMember] public string SerialNumber { get; set; }

        [DataMember] public PrinterCounterMode Mode { get; set; }

        public PrinterCounterModelConfigurationDTO ToDto()
        {
            return new PrinterCounterModelConfigurationDTO
            {
                I3D = I3D,
                ModelI3D = ModelI3D,
                CounterOID = CounterOID,
                Description = Description,
                SerialNumber = SerialNumber,
                Mode = Mode
            };
        }
    }
}
