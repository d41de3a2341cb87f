/*
 * Holds a single nullable integer, DeviceI3D, which stays null until assigned.
 */
namespace DocuBoard.BL.VariableWizard
{
    public class ReportParameter
    {        
        public int? DeviceI3D { get; set; }
    }
}
