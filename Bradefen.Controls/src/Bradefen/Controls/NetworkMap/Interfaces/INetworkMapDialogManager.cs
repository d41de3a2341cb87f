/*
 * Declares the network map's dialogs: an error message box plus awaited editors for map views,
 * rich text items and z-levels, each returning a nullable bool. It also inherits IShowMessageBox.
 */
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.NetworkMap.View.Diagram.Edit;
using Bradefen.Controls.NetworkMap.View.Diagram.EditDiagramItem;
using Bradefen.Controls.NetworkMap.View.Diagram.ZLevel;
using System.Threading.Tasks;

namespace Bradefen.Controls.NetworkMap.Interfaces
{
	public interface INetworkMapDialogManager: IShowMessageBox
	{
		void ShowErrorMessageBox(string message, string caption);
		Task<bool?> ShowEditView(EditNetworkMapViewViewModel viewModel);
		Task<bool?> ShowRichTextEditView(EditDiagramItemRichTextViewModel viewModel);
		Task<bool?> ShowZLevelEditorView(EditDiagramItemZLevelViewModel viewModel);
	}
}
