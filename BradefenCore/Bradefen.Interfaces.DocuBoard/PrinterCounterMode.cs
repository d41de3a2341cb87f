namespace Bradefen.Interfaces.DocuBoard
{
    /// <summary>
    /// What a printer counter configuration reads: a counter of the given kind, or the value of a
    /// freely entered OID.
    /// </summary>
    public enum PrinterCounterMode
    {
        OID,
        BlackAndWhite,
        FullColor,
        MonoCounter,
        ColorCounter,
        CombinedCounter,
        TonerLevel
    }
}
