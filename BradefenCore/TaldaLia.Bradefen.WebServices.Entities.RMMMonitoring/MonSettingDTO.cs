namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonSettingDTO
    {
        public string AlternativeWebservice { get; set; }

        public MonCheckResultKeepMode CheckResultKeepMode { get; set; }

        public int LastContactError { get; set; }

        public int LastContactWarning { get; set; }
    }
}
