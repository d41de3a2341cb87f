namespace TaldaLia.Bradefen.WebServices.Entities.FalconSecure
{
    public class FalconRolloutGroupDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
