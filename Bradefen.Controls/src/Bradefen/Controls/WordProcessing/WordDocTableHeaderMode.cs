namespace Bradefen.Controls.WordProcessing
{
    /// <summary>
    /// Which table cells a table style marks as header: the first row, the first column or both.
    /// </summary>
    public enum WordDocTableHeaderMode
    {
        HeaderTop,
        HeaderLeft,
        HeaderTopAndLeft
    }
}
