/*
 * A WPF control for editing mail templates that exposes its ribbon so a host can merge it. It
 * remembers whether the subject box or the rich-text body last received focus. Double-clicking a
 * row in the variables grid inserts the view model's selected variable text into that editor. If
 * neither editor has been focused yet, nothing is inserted.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.Interfaces;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.RichEdit.Menu;
using DevExpress.XtraRichEdit.Commands;

namespace Bradefen.Controls.MailTemplates;

/// <summary>
///     Interaction logic for MailTemplatesView.xaml
/// </summary>
public partial class MailTemplatesView : UserControl, IHaveRibbonToMerge
{
    /// <summary>
    /// Null until one of the GotFocus handlers runs, so the switch below matches no case before
    /// then.
    /// </summary>
    private object _latestFocusedTextEdit;

    public MailTemplatesView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null when the DataContext is of any other type.
    /// </summary>
    public MailTemplatesViewModel ViewModel => DataContext as MailTemplatesViewModel;

    public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => RibbonControl;

    private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
    {
        // Ignores the double-click when no variable is selected or the selected entry has no text.
        if (ViewModel.SelectedVariable?.Variable == null)
        {
            return;
        }

        switch (_latestFocusedTextEdit)
        {
            case TextEdit textEdit:
                textEdit.InsertText(ViewModel.SelectedVariable.Variable);
                break;
            case RichEditControl richEditControl:
                // The rich editor inserts at its document caret position.
                richEditControl.Document.InsertText(richEditControl.Document.CaretPosition, ViewModel.SelectedVariable.Variable);
                break;
        }
    }

    private void RichEditControl_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        foreach (var item in (Collection<BarItemLinkBase>)e.Menu.ItemLinks)
        {
            if (((BarItemLink)item).Item is not RichEditMenuItem barButtonItem)
            {
                continue;
            }

            var commandId = ((RichEditUICommand)barButtonItem.Command).CommandId;
            if (commandId is RichEditCommandId.CopySelection or RichEditCommandId.PasteSelection or RichEditCommandId.CutSelection)
            {

            }
        }
    }

    private void MailTemplateSubject_GotFocus(object sender, RoutedEventArgs e)
    {
        // Whichever editor gained focus most recently becomes the insertion target for later
        // double-clicks.
        _latestFocusedTextEdit = MailTemplateSubject;
    }

    private void MailTemplateBody_GotFocus(object sender, RoutedEventArgs e)
    {
        _latestFocusedTextEdit = MailTemplateBody;
    }
}
