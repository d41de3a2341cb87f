using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    /// <summary>
    /// One item of a good inward; calculated items already belong to a calculation.
    /// </summary>
    public class GoodInwardItemViewModel : BindableBase
    {
        public bool IsCalculed { get; set; }
    }
}
