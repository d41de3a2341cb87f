/*
 * Opens a stored document by its number. It loads the document from the directory service, writes
 * its bytes to a file in the temp folder and starts that file. A service error and any failure
 * while writing or starting are each shown in a message box.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using Bradefen.Data.WebServices.Administration.FileManagement;
using DocuBoard.BL.Bradefen;
using DocuBoard.BL.Mail;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets.Documents
{
	public static class DocumentService
	{
		/// <summary>
		/// Being async void, callers cannot await it or observe when the file has been opened.
		/// </summary>
		public static async void OpenDocument(int docuI3D)
		{
			BradefenDirectoryService bradefenDirectoryService = new BradefenDirectoryService();
			Result<DocumentDTO> result = await bradefenDirectoryService.GetDocument(docuI3D);
			// A null result ends the method without any message.
			if (result != null)
			{
				if (result.IsError)
				{
					Caliburn.Micro.IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>(null).ShowError(result.Message, "Dokument öffnen", MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				// Only size, content, number and name are copied into the local document.
				DocumentDTO document = new DocumentDTO
				{
					DocumentSize = result.Data.DocumentSize,
					FileData = result.Data.FileData,
					I3D = result.Data.I3D,
					Name = result.Data.Name
				};
				try
				{
					string tempPath = Path.GetTempPath();
					// The name is first stripped of every match of FilenameRegExp, then of both
					// extension markers, before it is joined with the temp folder.
					string fileName = AdjustPath(document.Name).Replace(AttachmentDTO.FileExtensionName, string.Empty).Replace(MailAttachment.FileExtension, string.Empty);
					string filePath = Path.Combine(tempPath, fileName);
					// WriteAllBytes overwrites a file of the same name left in the temp folder.
					File.WriteAllBytes(filePath, document.FileData);
					System.Diagnostics.Process.Start(filePath);
				}
				catch (Exception ex)
				{
					string messageBoxText = string.Format(LocalizedStrings.DokumentKonnteNichtGeöffnetWerden0BitteBeachtenSieFolgendenFehlermeldung, Environment.NewLine);
					// Shows the inner exception's message when it is not blank, otherwise the
					// exception's own message.
					messageBoxText = ((!string.IsNullOrWhiteSpace(ex.InnerException?.Message)) ? (messageBoxText + Environment.NewLine + ex.InnerException.Message) : (messageBoxText + Environment.NewLine + ex.Message));
					MessageBox.Show(messageBoxText, LocalizedStrings.DocumentService_OpenDocument_ÖffnenFehlgeschlagen, MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		private static string AdjustPath(string input)
		{
			return Regex.Replace(input, MailAttachment.FilenameRegExp, string.Empty);
		}
	}
}
