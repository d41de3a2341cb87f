namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine
{
    public class NodeBaseEntityDTO
    {
        public string Name { get; set; }

        public int State { get; set; }
    }
}
