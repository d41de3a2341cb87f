namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    /// <summary>
    /// Number of active devices of one G DATA business account in a month.
    /// </summary>
    public class GDataBusinessAccountDeviceCount
    {
        public int BusinessAccountI3D { get; set; }

        public int Count { get; set; }
    }
}
