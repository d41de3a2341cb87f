namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistItemLogDTO
    {
        public string Property { get; set; }
    }
}
