namespace TaldaLia.Bradefen.WebServices.Entities.Warehousing
{
    public class CostCenterDTO
    {
        public string Description { get; set; }

        public string Number { get; set; }
    }
}
