namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Employees
{
    public class EmployeeDepartmentAssignmentDTO
    {
        public int DepartmentI3D { get; set; }

        public int? EmployeeI3D { get; set; }

        public bool IsTeamLeader { get; set; }
    }
}
