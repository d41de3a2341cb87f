namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public enum MonthlyTimePlanSettings
    {
        Last,
        Fourth,
        Third,
        Second,
        First
    }
}
