// Stand-in for the validation part of DevExpress.Xpf.Editors (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1):
// an editor's Validate event and its arguments, with the members DocuBoard uses.

using System;
using DevExpress.XtraEditors.DXErrorProvider;

namespace DevExpress.Xpf.Editors
{
    public delegate void ValidateEventHandler(object sender, ValidationEventArgs e);

    /// <summary>
    /// The value being validated; a handler sets IsValid to false (with ErrorType and
    /// ErrorContent) to reject it.
    /// </summary>
    public class ValidationEventArgs : EventArgs
    {
        public ValidationEventArgs(object value)
        {
            Value = value;
            IsValid = true;
        }

        public object Value { get; }

        public bool IsValid { get; set; }

        public ErrorType ErrorType { get; set; }

        public object ErrorContent { get; set; }
    }

    public partial class BaseEdit
    {
        public event ValidateEventHandler Validate;
    }
}
