/*
 * Carries the printer ranges for a printer count run, plus printer counter models that a caller
 * can assign later.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount
{
    [DataContract]
    public class PrinterCountWizardData : IHaveVariableWizardData
    {
        public PrinterCountWizardData(List<PrinterCountRange> printers)
        {
            Printers = printers;
        }

        [DataMember]
        public List<PrinterCountRange> Printers { get; }
        
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it through the
        /// public setter.
        /// </summary>
        [DataMember]
        public List<PrinterCounterModel> Models { get; set; }
    }
}
