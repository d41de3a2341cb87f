namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDayWorkItemDTO
    {
        public int UniqueId { get; set; }
    }
}
