namespace TaldaLia.Bradefen.WebServices.Entities.Warehousing
{
    public class CostCenterFilter
    {
        public int State { get; set; }
    }
}
