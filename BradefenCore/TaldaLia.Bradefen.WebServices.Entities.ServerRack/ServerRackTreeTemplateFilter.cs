namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeTemplateFilter
    {
        public object I3Ds { get; set; }
    }
}
