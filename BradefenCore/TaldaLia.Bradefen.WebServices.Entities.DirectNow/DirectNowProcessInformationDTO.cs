namespace TaldaLia.Bradefen.WebServices.Entities.DirectNow
{
    public class DirectNowProcessInformationDTO
    {
        public string Name { get; set; }
    }
}
