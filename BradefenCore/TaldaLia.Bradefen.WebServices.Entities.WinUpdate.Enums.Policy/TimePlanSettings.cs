namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public enum TimePlanSettings
    {
        Timed,
        MonthlyFirstDayOfMonth,
        Daily,
        Monthly,
        Weekly
    }
}
