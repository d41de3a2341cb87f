namespace TaldaLia.Bradefen.WebServices.Entities.ProductMatrix
{
    public class CustomerProductMatrixSettingsDTO
    {
        public bool OpenProductMatrixDirectly { get; set; }

        public string ValueColorBad { get; set; }

        public string ValueColorGood { get; set; }

        public string ValueColorMedium { get; set; }

        public string ValueColorNothing { get; set; }
    }
}
