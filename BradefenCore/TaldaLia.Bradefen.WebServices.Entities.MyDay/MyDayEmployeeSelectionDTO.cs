namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDayEmployeeSelectionDTO
    {
        public int AppUserI3D { get; set; }

        public int DepartementI3D { get; set; }

        public int EmployeeI3D { get; set; }
    }
}
