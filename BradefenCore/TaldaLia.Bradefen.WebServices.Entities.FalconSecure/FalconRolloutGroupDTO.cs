namespace TaldaLia.Bradefen.WebServices.Entities.FalconSecure
{
    public class FalconRolloutGroupDTO : BaseDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
