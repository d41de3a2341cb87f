/*
 * Turns plain or RTF text into HTML using a RichEditDocumentServer. When mail settings are given,
 * their font, size, style flags and color become the document's default character formatting
 * before the HTML is read. Each Format call builds a new document server.
 */
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Mail;
using DevExpress.XtraRichEdit;

namespace Bradefen.Controls.Common;

public class HtmlFormatConverter
{
    private readonly MailSettingsDTO _mailSettings;

    private readonly string _text;
    /// <summary>
    /// Kept in a field so that the DocumentLoaded handler can reach the server created by the
    /// current Format call.
    /// </summary>
    private RichEditDocumentServer _documentServer;

    public HtmlFormatConverter(string text)
    {
        _text = text;
    }

    public HtmlFormatConverter(string text, MailSettingsDTO mailSettings)
        : this(text)
    {
        _mailSettings = mailSettings;
    }

    public string Format()
    {
        _documentServer = new RichEditDocumentServer();

        if (_mailSettings != null)
        {
            // The handler is attached before any text is assigned, so it can react to the load
            // that assigning RtfText or Text starts.
            _documentServer.DocumentLoaded += RichEditDocumentServer_DocumentLoaded;
        }

        // IsRtf decides whether the input is loaded as RTF markup or as plain text.
        if (_text.IsRtf())
        {
            _documentServer.RtfText = _text;
        }
        else
        {
            _documentServer.Text = _text;
        }

        return _documentServer.HtmlText;
    }

    private void RichEditDocumentServer_DocumentLoaded(object sender, System.EventArgs e)
    {
        // The handler removes itself, so the settings are applied once for this server.
        _documentServer.DocumentLoaded -= RichEditDocumentServer_DocumentLoaded;

        ApplySettings();
    }

    private void ApplySettings()
    {
        RichEditFormattingHelper.ApplyFormatting(
            _documentServer.Document.DefaultCharacterProperties,
            _mailSettings.FontFamily, _mailSettings.FontSize,
            _mailSettings.Bold, _mailSettings.Italic, _mailSettings.Underline, _mailSettings.Strikeout,
            _mailSettings.Color.A, _mailSettings.Color.R, _mailSettings.Color.G, _mailSettings.Color.B);
    }
}
