namespace DocuBoard.WPF.Views.WinUpdates.Models.Policy
{
    public enum MonthlyDayOptions
    {
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday
    }
}
