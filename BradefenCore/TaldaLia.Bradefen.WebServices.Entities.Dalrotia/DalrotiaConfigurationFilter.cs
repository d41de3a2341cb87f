namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class DalrotiaConfigurationFilter
    {
        public object DeviceI3Ds { get; set; }
    }
}
