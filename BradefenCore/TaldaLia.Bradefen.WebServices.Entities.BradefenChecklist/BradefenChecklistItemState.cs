namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    /// <summary>
    /// Whether a checklist item is still open or done.
    /// </summary>
    public enum BradefenChecklistItemState
    {
        IsOpen,
        IsDone
    }
}
