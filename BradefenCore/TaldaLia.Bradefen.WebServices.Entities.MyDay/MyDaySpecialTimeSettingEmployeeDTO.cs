namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    /// <summary>
    /// An employee a special time setting applies to.
    /// </summary>
    public class MyDaySpecialTimeSettingEmployeeDTO
    {
        public int EmployeeI3D { get; set; }
    }
}
