namespace TaldaLia.Bradefen.WebServices.Entities.DirectNow
{
    public class DirectNowServiceInformationDTO
    {
        public string Name { get; set; }
    }
}
