namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics
{
    public class MonCustomerStatisticsFilter
    {
    }
}
