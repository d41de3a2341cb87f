namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackItemFilter
    {
        public object ServerRackI3Ds { get; set; }
    }
}
