namespace TaldaLia.Bradefen.WebServices.Entities.FalconSecure
{
    public class FalconRolloutGroupDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
