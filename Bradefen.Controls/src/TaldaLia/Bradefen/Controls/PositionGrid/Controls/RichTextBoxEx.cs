/*
 * Extends the WPF RichTextBox with bindable properties for the document as an RTF string and for
 * the selection's font family, foreground and font size. Edits and selection moves write the
 * current state into these properties, and values arriving from a binding are loaded into the
 * document or applied to the selection. Each direction sets a guard flag so the matching callback
 * returns early instead of echoing the change back. Font size is exposed as whole points and
 * converted to and from WPF's device-independent units.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Controls;

using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows;
using global::Bradefen.Controls.Extensions;
using global::Bradefen.Core.Extensions;

public class RichTextBoxEx : RichTextBox
{
    public static readonly DependencyProperty RtfTextProperty =
        DependencyProperty.Register("RtfText", typeof(string), typeof(RichTextBoxEx),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRtfTextChanged));

    public static readonly DependencyProperty SelectionFontFamiliyProperty =
        DependencyProperty.Register("SelectionFontFamiliy", typeof(FontFamily), typeof(RichTextBoxEx),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectionFontFamiliyChanged));

    public static readonly DependencyProperty SelectionForegroundProperty =
        DependencyProperty.Register("SelectionForeground", typeof(Brush), typeof(RichTextBoxEx),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectionForegroundChanged));

    public static readonly DependencyProperty SelectionFontSizeProperty =
        DependencyProperty.Register("SelectionFontSize", typeof(int?), typeof(RichTextBoxEx),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectionFontSizeChanged));

    /// <summary>
    /// Re-entrancy guards. Each is true only inside a try/finally around one write, so the callback
    /// or TextChanged handler raised by that write knows to skip.
    /// </summary>
    bool _isSettingText;
    bool _isLoadingText;
    bool _isSettingSelectionFontFamiliy;
    bool _isSettingSelectionForeground;
    bool _isSettingSelectionFontSize;

    /// <summary>
    /// Set and cleared by the focus overrides. Selection values coming from a binding are applied
    /// only while this is true.
    /// </summary>
    public bool HasUserFocus { get; private set; }

    public bool AlwaysSynchronizeRtfText { get; set; }

    protected override void OnTextChanged(TextChangedEventArgs e)
    {
        Binding b = BindingOperations.GetBinding(this, RtfTextProperty);
        // True when RtfText has a binding whose mode is not OneWay, which includes Default, since
        // the property binds TwoWay by default. Otherwise the document is serialized only when
        // AlwaysSynchronizeRtfText is set.
        bool isOneWayBinding = b != null && b.Mode != BindingMode.OneWay;

        if(isOneWayBinding || AlwaysSynchronizeRtfText)
        {
            SaveText();
        }

        base.OnTextChanged(e);
    }

    protected override void OnSelectionChanged(RoutedEventArgs e)
    {
        // Each of the three selection properties is refreshed from the new selection only if its
        // binding can carry the value back to a source.
        Binding b = BindingOperations.GetBinding(this, SelectionFontFamiliyProperty);
        if(b != null && b.Mode != BindingMode.OneWay)
        {
            SaveSelectionFontFamily();
        }

        b = BindingOperations.GetBinding(this, SelectionForegroundProperty);
        if(b != null && b.Mode != BindingMode.OneWay)
        {
            SaveSelectionForeground();
        }

        b = BindingOperations.GetBinding(this, SelectionFontSizeProperty);
        if(b != null && b.Mode != BindingMode.OneWay)
        {
            SaveSelectionFontSize();
        }

        base.OnSelectionChanged(e);
    }

    protected override void OnGotFocus(RoutedEventArgs e)
    {
        this.HasUserFocus = true;
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(RoutedEventArgs e)
    {
        this.HasUserFocus = false;
        base.OnLostFocus(e);
    }

    static void OnRtfTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        RichTextBoxEx sender = (RichTextBoxEx)d;

        sender.LoadText();
    }

    public string RtfText
    {
        get { return this.GetValue(RtfTextProperty) as string; }
        set { this.SetValue(RtfTextProperty, value); }
    }

    void LoadText()
    {
        // True only while SetRtfText writes text just serialized from this document, so reloading
        // it would rebuild the content being edited.
        if(this._isSettingText)
        {
            return;
        }
        this._isLoadingText = true;
        try
        {
            // The IsRtf extension decides whether the value is already RTF; if it is not, ToRtf
            // converts it before loading.
            string rtfValue = RtfText.IsRtf() ? RtfText : RtfText.ToRtf();

            // Clearing and loading raise TextChanged, and _isLoadingText makes SaveText ignore
            // those events so a half-built document is not written back to RtfText. An empty
            // result leaves the document empty.
            this.Document.Blocks.Clear();
            if(!string.IsNullOrEmpty(rtfValue))
            {
                TextRange range = new(this.Document.ContentStart, this.Document.ContentEnd);
                using(MemoryStream dataStream = new(Encoding.UTF8.GetBytes(rtfValue)))
                {
                    range.Load(dataStream, DataFormats.Rtf);
                }
            }
        }
        finally
        {
            this._isLoadingText = false;
        }
    }

    void SaveText()
    {
        if(this._isLoadingText)
        {
            return;
        }

        TextRange range = new(this.Document.ContentStart, this.Document.ContentEnd);
        using(MemoryStream dataStream = new())
        {
            range.Save(dataStream, DataFormats.Rtf);
            string rtfText = Encoding.UTF8.GetString(dataStream.ToArray());
            SetRtfText(rtfText);
        }
    }

    void SetRtfText(string value)
    {
        this._isSettingText = true;
        try
        {
            this.RtfText = value;
        }
        finally
        {
            this._isSettingText = false;
        }
    }

    static void OnSelectionFontFamiliyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        RichTextBoxEx rtb = (RichTextBoxEx)sender;
        rtb.LoadSelectionFontFamiliy();
    }

    public FontFamily SelectionFontFamiliy
    {
        get { return (FontFamily)this.GetValue(SelectionFontFamiliyProperty); }
        set { this.SetValue(SelectionFontFamiliyProperty, value); }
    }

    void LoadSelectionFontFamiliy()
    {
        // Skips values that SetSelectionFontFamily is writing itself, and values from a binding
        // while the editor has no focus, so the text is untouched in those cases.
        if(this._isSettingSelectionFontFamiliy || !this.HasUserFocus)
        {
            return;
        }

        // With nothing selected there is no text to format, so FillEmptySelection puts formatting
        // at the caret for the next typed text. It applies all three selection properties, not
        // just the family.
        if(this.Selection.IsEmpty)
        {
            FillEmptySelection();
        }
        else
        {
            this.Selection.ApplyPropertyValue(FontFamilyProperty, this.SelectionFontFamiliy);
        }
        this.Focus();
    }

    void SaveSelectionFontFamily()
    {
        // Yields null if the selection mixes families, because GetPropertyValue then returns
        // DependencyProperty.UnsetValue, which the as cast drops.
        SetSelectionFontFamily(null != this.Selection ? this.Selection.GetPropertyValue(FontFamilyProperty) as FontFamily : null);
    }

    void SetSelectionFontFamily(FontFamily fontFamily)
    {
        if(this._isSettingSelectionFontFamiliy)
        {
            return;
        }

        this._isSettingSelectionFontFamiliy = true;
        try
        {
            this.SelectionFontFamiliy = fontFamily;
        }
        finally
        {
            this._isSettingSelectionFontFamiliy = false;
        }
    }

    static void OnSelectionForegroundChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        RichTextBoxEx rtb = (RichTextBoxEx)sender;
        rtb.LoadSelectionForeground();
    }

    public Brush SelectionForeground
    {
        get { return (Brush)this.GetValue(SelectionForegroundProperty); }
        set { this.SetValue(SelectionForegroundProperty, value); }
    }

    void LoadSelectionForeground()
    {
        if(this._isSettingSelectionForeground || !this.HasUserFocus)
        {
            return;
        }

        if(this.Selection.IsEmpty)
        {
            FillEmptySelection();
        }
        else
        {
            this.Selection.ApplyPropertyValue(ForegroundProperty, this.SelectionForeground);
        }
        this.Focus();
    }

    void SaveSelectionForeground()
    {
        SetSelectionForeground(this.Selection?.GetPropertyValue(ForegroundProperty) as Brush);
    }

    void SetSelectionForeground(Brush value)
    {
        if(this._isSettingSelectionForeground)
        {
            return;
        }

        this._isSettingSelectionForeground = true;
        try
        {
            this.SelectionForeground = value;
        }
        finally
        {
            this._isSettingSelectionForeground = false;
        }
    }

    static void OnSelectionFontSizeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        RichTextBoxEx rtb = (RichTextBoxEx)sender;
        rtb.LoadSelectionFontSize();
    }

    public int? SelectionFontSize
    {
        get { return (int?)this.GetValue(SelectionFontSizeProperty); }
        set { this.SetValue(SelectionFontSizeProperty, value); }
    }

    void LoadSelectionFontSize()
    {
        if(this._isSettingSelectionFontSize || !this.HasUserFocus)
        {
            return;
        }

        if(this.Selection.IsEmpty)
        {
            FillEmptySelection();
        }
        else if(this.SelectionFontSize != null)
        {
            // A null size leaves a non-empty selection unchanged. The integer is read as points,
            // so 12 becomes 16 device-independent units.
            double size = PixelFontSizeToPointFontSize(this.SelectionFontSize.Value);
            this.Selection.ApplyPropertyValue(FontSizeProperty, Convert.ToDouble(size));
        }
        this.Focus();
    }

    void SaveSelectionFontSize()
    {
        if(this.Selection == null)
        {
            // Without a selection the property falls back to 11, the same default
            // FillEmptySelection uses.
            SetSelectionFontSize(11);
        }
        else
        {
            try
            {
                double actualSize = Convert.ToDouble(this.Selection.GetPropertyValue(FontSizeProperty));
                double difference = GetFontSizeDifference();
                SetSelectionFontSize(Convert.ToInt32(actualSize / difference));
            }
            catch(Exception)
            {
                this.SetSelectionFontSize(null);
            }
        }
    }

    void SetSelectionFontSize(int? value)
    {
        if(this._isSettingSelectionFontSize)
        {
            return;
        }

        this._isSettingSelectionFontSize = true;
        try
        {
            this.SelectionFontSize = value;
        }
        finally
        {
            this._isSettingSelectionFontSize = false;
        }
    }

    void FillEmptySelection()
    {
        // A missing SelectionFontSize defaults to 11 points, about 14.67 units.
        int? fontSize = this.SelectionFontSize;
        double size = PixelFontSizeToPointFontSize(fontSize ?? 11);

        // When there is no paragraph at the selection start, as in an empty document, a new
        // formatted paragraph is appended to hold the typed text.
        if(this.Selection.Start.Paragraph == null)
        {

            Paragraph p = new()
            {
                FontFamily = this.SelectionFontFamiliy,
                Foreground = this.SelectionForeground,
                FontSize = size
            };
            this.Document.Blocks.Add(p);
        }
        else
        {
            TextPointer curCaret = this.CaretPosition;
            // Finds the block whose content strictly encloses the caret. If the caret sits on a
            // block's first or last position, no block matches and nothing is inserted.
            Block curBlock = this.Document.Blocks.FirstOrDefault(x =>
                x.ContentStart.CompareTo(curCaret) == -1 && x.ContentEnd.CompareTo(curCaret) == 1);


            if(curBlock != null)
            {
                // The empty run inserted at the caret carries the formatting, and moving the caret
                // to its start makes the following input go into it.
                Run run = new(string.Empty, curCaret)
                {
                    FontFamily = this.SelectionFontFamiliy,
                    Foreground = this.SelectionForeground,
                    FontSize = size
                };
                this.CaretPosition = run.ElementStart;
            }
        }
    }

    double PixelFontSizeToPointFontSize(int fontSize)
    {
        // FontSizeConverter reads the "pt" suffix as points and returns device-independent units
        // at 96 per inch, so N becomes N * 96 / 72; for example, 11 gives about 14.67.
        return Convert.ToDouble(new System.Windows.FontSizeConverter().ConvertFromInvariantString($"{fontSize}pt"));
    }

    double GetFontSizeDifference()
    {
        const int defaultFontSize = 11;
        double defaultFontSizeActualSize = PixelFontSizeToPointFontSize(defaultFontSize);
        // This is the ratio of units to points, 14.67 / 11 = 4/3. SaveSelectionFontSize divides by
        // it to get points back.
        return defaultFontSizeActualSize / Convert.ToDouble(defaultFontSize);
    }
}
