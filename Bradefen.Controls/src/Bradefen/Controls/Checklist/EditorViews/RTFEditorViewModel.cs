namespace Bradefen.Controls.Checklist.EditorViews
{
    /// <summary>
    /// The model of the RTF editor dialog that IChecklistConnectorDialogs opens; no caller sets anything on it yet.
    /// </summary>
    public class RTFEditorViewModel : Bradefen.Controls.Entities.ViewModelBase
    {
    }
}
