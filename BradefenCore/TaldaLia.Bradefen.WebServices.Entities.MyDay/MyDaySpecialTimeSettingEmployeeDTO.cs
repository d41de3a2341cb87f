namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDaySpecialTimeSettingEmployeeDTO
    {
        public int EmployeeI3D { get; set; }
    }
}
