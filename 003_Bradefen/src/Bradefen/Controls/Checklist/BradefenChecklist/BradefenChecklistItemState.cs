namespace Bradefen.Controls.Checklist.BradefenChecklist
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
