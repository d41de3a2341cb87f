namespace DocuBoard.WPF.Views.SoftwareClassification
{
    /// <summary>
    /// Which software of the selected publishers the classification screen lists.
    /// </summary>
    public enum SoftwareClassificationFilterState
    {
        All,
        Classified,
        NonClassified
    }
}
