namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings
{
    public class EmployeeVariablesDTO
    {
        public bool EmployeeVariable10IsActive { get; set; }

        public bool EmployeeVariable1IsActive { get; set; }

        public bool EmployeeVariable2IsActive { get; set; }

        public bool EmployeeVariable3IsActive { get; set; }

        public bool EmployeeVariable4IsActive { get; set; }

        public bool EmployeeVariable5IsActive { get; set; }

        public bool EmployeeVariable6IsActive { get; set; }

        public bool EmployeeVariable7IsActive { get; set; }

        public bool EmployeeVariable8IsActive { get; set; }

        public bool EmployeeVariable9IsActive { get; set; }
    }
}
