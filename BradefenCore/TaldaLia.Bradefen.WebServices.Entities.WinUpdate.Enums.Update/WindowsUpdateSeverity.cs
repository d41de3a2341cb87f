namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update
{
    /// <summary>
    /// The severity (MSRC rating) given to an update category; None until one is set.
    /// </summary>
    public enum WindowsUpdateSeverity
    {
        None,
        Unspecified,
        Low,
        Moderate,
        Important,
        Critical
    }
}
