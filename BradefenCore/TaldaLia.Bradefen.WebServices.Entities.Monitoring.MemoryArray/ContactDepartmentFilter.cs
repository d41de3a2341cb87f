namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class ContactDepartmentFilter
    {
    }
}
