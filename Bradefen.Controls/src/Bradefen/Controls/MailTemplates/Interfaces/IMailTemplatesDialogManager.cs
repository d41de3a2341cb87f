/*
 * Declares the synchronous dialogs the mail template screens open for text input, button-choice
 * messages, account search and attachments. The message dialog reports its outcome as an int.
 */
using Bradefen.Data.WebServices.Accounts;
using System.Windows;
using Bradefen.Controls.MailTemplates.Attachments;

namespace Bradefen.Controls.MailTemplates.Interfaces
{
	public interface IMailTemplatesDialogManager
	{
		string ShowInputDialog(string caption, string alternativeMessage);

		int ShowDialog(string message, string caption, MessageBoxButton buttons);

		AccountSearchItemDTO ShowAccountSearch(string searchText);

		bool ShowAttachmentsView(AttachmentsViewModel viewModel);
	}
}
