using System.Threading.Tasks;
using Bradefen.Controls.Documentation.Add;
using Bradefen.Controls.Documentation.AddCondition;
using Bradefen.Controls.Documentation.ColumnOrder;
using Bradefen.Controls.Documentation.CreateTemplate;
using Bradefen.Controls.Documentation.Export;

namespace Bradefen.Controls.Documentation
{
    /// <summary>
    /// Opens the documentation page dialogs; each task ends with the dialog's result.
    /// </summary>
    public interface IDocumentationPageDialogManager
    {
        Task<bool?> ShowCreateTemplateView(CreateTemplateViewModel viewModel);

        Task<bool?> ShowExportView(ExportDocumentationPageViewModel viewModel);

        Task<bool?> ShowAddView(AddDocumentationPageViewModel viewModel);

        Task<bool?> ShowColumnOrderView(DocumentationPageVariableColumnOrderViewModel viewModel);

        Task<bool?> ShowAddConditionView(AddDocumentationPageVariableConditionViewModel viewModel);
    }
}
