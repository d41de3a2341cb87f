namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine
{
    public enum PageSizeKinds
    {
        Default,
        A3,
        A4,
        A5,
        Letter
    }
}
