using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using TaldaLia.Bradefen.Controls.PositionGrid.ViewModels;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.PositionGrid;

/// <summary>
/// Interaction logic for EditRtfTextWindow.xaml
/// </summary>
public partial class EditRtfTextWindow : ThemedWindow
{
    private readonly FontFamily _fontFamily;
    private readonly int _fontSize;
    private readonly int? _fontStyle;
    private readonly int? _fontColor;

    /// <summary>
    /// Contains the updated RTF text after the window is closed with (clicking on OK button).
    /// </summary>
    public string NewRtfText { get; private set; }

    /// <summary>
    /// Create a new <see cref="EditRtfTextWindow"/> instance.
    /// </summary>
    /// <param name="rtfText">Initial RTF text.</param>
    /// <param name="fontFamily">Initial font family.</param>
    /// <param name="fontSize">Initial font size.</param>
    /// <param name="fontStyle">Initial font style.</param>
    /// <param name="fontColor">Initial font color.</param>
    public EditRtfTextWindow(string rtfText, FontFamily fontFamily, int fontSize, int? fontStyle, int? fontColor)
    {
        this.InitializeComponent();

        // Owner may be null when there is no current application; CenterOwner then has no window
        // to centre on.
        this.Owner = Application.Current?.MainWindow;

        // The value is set before RtfText is assigned and is meant to keep RtfText current with
        // edits, so Ok can read it directly at close.
        this.RichTextBoxEx.AlwaysSynchronizeRtfText = true;
        this.RichTextBoxEx.RtfText = rtfText;

        _fontFamily = fontFamily;
        _fontSize = fontSize;
        _fontStyle = fontStyle;
        _fontColor = fontColor;
    }

    #region Reset Format

    private void ResetFormatBarButtonItem_OnItemClick(object sender, ItemClickEventArgs e)
    {
        // Reset strips all formatting first, then rebuilds RTF from the stored defaults; bold,
        // bullets or colours applied in the editor are lost.
        string plainText = TextHelper.RtfToPlain(this.RichTextBoxEx.RtfText);
        this.RichTextBoxEx.RtfText = TextHelper.PlainToRtf(plainText, _fontFamily.ToString(), _fontSize, _fontStyle,
            _fontColor);
    }

    #endregion

    #region Keyboard shortcuts (OK and Cancel)

    private void EditRtfTextWindow_OnKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Escape)
        {
            this.Cancel();
            return;
        }

        // Only Control exactly counts: Ctrl+Shift+Enter or plain Enter fall through, so Enter
        // still inserts a line break.
        if (e.Key == Key.Return && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
        {
            this.Ok();
        }
    }

    #endregion

    #region OK/Cancel button events

    private void OkButton_OnClick(object sender, RoutedEventArgs e)
    {
        this.Ok();
    }

    private void CancelButton_OnClick(object sender, RoutedEventArgs e)
    {
        this.Cancel();
    }

    private void Cancel()
    {
        this.DialogResult = false;
        this.Close();
    }

    private void Ok()
    {
        // NewRtfText is assigned only here, so after Cancel or Escape it stays unset.
        this.NewRtfText = this.RichTextBoxEx.RtfText;
        this.DialogResult = true;
        this.Close();
    }

    #endregion
}
