/*
 * Adds a toggle button with an edit glyph to a DevExpress editor; clicking it opens the popup of
 * the nearest PopupBaseEdit above the button.
 */
using System.Windows;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;

namespace Bradefen.Controls.Common;

public class ComboBoxEditDropDownButtonInfo : ButtonInfo
{
    public ComboBoxEditDropDownButtonInfo()
    {
        GlyphKind = GlyphKind.Edit;
        ButtonKind = ButtonKind.Toggle;
        IsDefaultButton = true;
    }

    protected override void OnButtonClick(object sender, RoutedEventArgs e)
    {
        base.OnButtonClick(sender, e);
        // Only a DependencyObject sender can be walked up the visual tree; when no PopupBaseEdit
        // ancestor exists, the click does nothing further.
        if (sender is not DependencyObject obj) return;
        var comboBoxEdit = obj.FindElementByTypeInParents<PopupBaseEdit>();

        comboBoxEdit?.OpenPopupCommand.Execute(null);
    }
}
