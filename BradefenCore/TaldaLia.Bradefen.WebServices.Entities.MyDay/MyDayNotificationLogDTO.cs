namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDayNotificationLogDTO
    {
        public int? EmployeeI3D { get; set; }
    }
}
