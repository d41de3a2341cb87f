namespace DocuBoard.WPF.Views.DataExplorer.DocumentView;

/// <summary>
/// Editors return the full current document content as bytes.
/// </summary>
public interface IEditor
{
    /// <summary>
    /// Gibt die Bytes zurück, welche den Inhalt des Documents repräsentiert.
    /// </summary>
    byte[] GetChangedDocumentData();
}
