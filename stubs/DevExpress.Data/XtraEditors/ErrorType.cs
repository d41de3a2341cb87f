// Stand-in for DevExpress.XtraEditors.DXErrorProvider.ErrorType (DevExpress v22.1): the kind of a validation error.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None = 0,
        Default = 1,
        Information = 2,
        Warning = 3,
        Critical = 4
    }
}
