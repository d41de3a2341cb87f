// Stand-in for DevExpress.Xpf.Editors.Popups (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): look-up editor style settings.

using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Internal;

namespace DevExpress.Xpf.Editors.Popups
{
    public class PopupBaseEditStyleSettings
    {
        public virtual void ApplyToEdit(BaseEdit editor) { }
    }

    public class LookUpEditStyleSettings : PopupBaseEditStyleSettings
    {
        protected virtual bool GetClosePopupOnMouseUp(LookUpEditBase editor) { return true; }
        protected virtual SelectionEventMode GetSelectionEventMode(ISelectorEdit edit) { return SelectionEventMode.MouseDown; }
    }

    public class MultiSelectLookUpEditStyleSettings : LookUpEditStyleSettings
    {
    }
}
