/*
 * Code-behind for the mail template editor view. When a button is clicked, the handler inserts a
 * localized text from the Resources class into the rich edit control at the caret. The button's
 * CommandParameter, a string from "0" to "24", picks which resource string is inserted. Every case
 * performs the same InsertText call and differs only in the resource it reads.
 */
using System.Windows;
using System.Windows.Controls;
using DocuBoard.Localization;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentTicketMailTemplate
{
	/// <summary>
	/// Interaction logic for AgentTicketMailTemplatesView.xaml
	/// </summary>
	public partial class AgentTicketMailTemplatesView : UserControl
	{
		public AgentTicketMailTemplatesView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The handler reads its choice from the sender's own CommandParameter, so one handler
		/// serves every button wired to it. Anything other than a Button with a string parameter is
		/// ignored without error.
		/// </summary>
		private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
		{
			// The pattern both tests the type and binds btn, so a click raised by a non-Button
			// returns here.
			if (!(sender is Button btn)) return;
			var parameter = btn.CommandParameter;
			// A null parameter, or a non-string one such as a boxed int 3, fails this test and
			// nothing is inserted. The parameter must be the string "3".
			if (!(parameter is string str)) return;
			// Strings are compared exactly, so "03" or " 3" match no case. Values outside "0" to
			// "24" also fall through, and the document is left unchanged.
			switch (str)
			{
				case "0":
					// InsertText puts the resource text at the document's current CaretPosition.
					// For example, parameter "0" inserts the value of Salutation_Female at the
					// caret.
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Female);
					break;
				case "1":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Male);
					break;
				case "2":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Title_Female);
					break;
				case "3":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Title_Male);
					break;
				case "4":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_First_name);
					break;
				case "5":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Last_Name);
					break;
				case "6":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Salutation_Female);
					break;
				case "7":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Salutation_Male);
					break;
				case "8":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Company_Name);
					break;
				// Cases "9" through "24" insert the resource strings whose names end in
				// _Submitter, in the order this switch lists them.
				case "9":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_LastName_Submitter);
					break;
				case "10":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_FirstName_Submitter);
					break;
				case "11":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Phone_Submitter);
					break;
				case "12":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Fax_Submitter);
					break;
				case "13":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Email_Submitter);
					break;
				case "14":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Title_Submitter);
					break;
				case "15":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Gender_Submitter);
					break;
				case "16":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_SalutationTitle_Submitter);
					break;
				case "17":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_SalutationNoTitle_Submitter);
					break;
				case "18":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_CompanyName_Submitter);
					break;
				case "19":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Street_Submitter);
					break;
				case "20":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Housenumber_Submitter);
					break;
				case "21":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_Zip_Submitter);
					break;
				case "22":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_City_Submitter);
					break;
				case "23":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_State_Submitter);
					break;
				case "24":
					RichEditControl.Document.InsertText(RichEditControl.Document.CaretPosition,
						DocuBoard.Localization.Resources.Salutation_BirthDay_Submitter);
					break;
			}
		}

	}
}
