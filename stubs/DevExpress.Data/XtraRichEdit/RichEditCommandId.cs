// Stand-in for DevExpress.XtraRichEdit.Commands.RichEditCommandId (DevExpress v22.1): identifies a rich text editor
// command. The code compares command ids as constants, so the stand-in is an enum of the ids it names.
namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId
    {
        None = 0,
        CopySelection,
        PasteSelection,
        CutSelection
    }
}
