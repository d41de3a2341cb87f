namespace TaldaLia.Bradefen.WebServices.Entities.DirectNow
{
    public class DirectNowCommandDTO
    {
        public string Command { get; set; }

        public string DeviceGuid { get; set; }

        public DirectNowCommandType DirectNowCommandType { get; set; }
    }
}
