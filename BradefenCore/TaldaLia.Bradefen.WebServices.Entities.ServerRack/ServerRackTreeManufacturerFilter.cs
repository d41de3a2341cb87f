namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeManufacturerFilter
    {
        public object I3Ds { get; set; }
    }
}
