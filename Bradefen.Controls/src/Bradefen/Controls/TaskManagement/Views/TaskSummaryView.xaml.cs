/*
 * Backs a task summary view: it fills a grid with placeholder variables and remembers which of
 * three text edits last got focus. Double-clicking a variable row passes that variable's Name to
 * InsertText on the remembered edit. It also opens a checklist from a double-clicked checklist row
 * through the view model, and sets the text that contract lookups show. A focus handler has to run
 * before the double-click for the insertion to reach the edit the user means.
 */
using Bradefen.Controls.Extensions;
using Bradefen.Core;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts;

namespace Bradefen.Controls.TaskManagement.Views
{
	public partial class TaskSummaryView
	{
		/// <summary>
		/// Only the GotFocus handlers set this. Until one of them runs it holds the enum's default,
		/// ShortDescription, so a variable goes to the short description edit.
		/// </summary>
		private FocusedTextEdit _focusedTextEdit;

		public TaskSummaryView()
		{
			InitializeComponent();

			VariablesGrid.ItemsSource = new List<Variable>()
			{
				new Variable("@@M@@", "Monat als Zahl", "01"),
				new Variable("@@T@@", "Tag als Zahl", "01"),
				new Variable("@@J@@", "Jahr als Zahl", "2019"),
				new Variable("@@W@@", "Kalenderwoche", "43"),
				new Variable("@@MM@@", "Monat als Wort", "Januar"),
				new Variable("@@TT@@", "Wochentag als Wort", "Montag"),
			};
		}

		public TaskSummaryViewModel ViewModel
		{
			get
			{
				return this.DataContext as TaskSummaryViewModel;
			}
		}

		private void Control_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
		{
			if (ChecklistGrid.CurrentItem != null)
			{
				if (ChecklistGrid.CurrentItem is ChecklistWorkplanViewModel row)
					ViewModel.OpenChecklist(row.Checklist.I3D);
			}
		}

		private void TableView_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
		{
			// Only hits on a data row count; double-clicks on headers or empty space do nothing.
			if(e.HitInfo is TableViewHitInfo hitInfo && hitInfo.HitTest == TableViewHitTest.Row)
			{
				// Once the grid sorts or filters, a row handle no longer matches the position in
				// the source list. It is mapped back before the list set in the constructor is
				// indexed.
				var variableListIndex = VariablesGrid.GetListIndexByRowHandle(hitInfo.RowHandle);
				Variable variable =  (VariablesGrid.ItemsSource as List<Variable>)[variableListIndex];

				switch (_focusedTextEdit)
				{
					case FocusedTextEdit.Description:
						DescriptionTextEdit.InsertText(variable.Name);
						break;
					case FocusedTextEdit.InternalNote:
						InternalNoteTextEdit.InsertText(variable.Name);
						break;
					case FocusedTextEdit.ShortDescription:
						ShortDescriptionTextEdit.InsertText(variable.Name);
						break;
				}
			}
		}

		private void ShortDescriptionTextEdit_GotFocus(object sender, RoutedEventArgs e)
		{
			_focusedTextEdit = FocusedTextEdit.ShortDescription;
		}

		private void DescriptionTextEdit_GotFocus(object sender, RoutedEventArgs e)
		{
			_focusedTextEdit = FocusedTextEdit.Description;
		}

		private void InternalNoteTextEdit_GotFocus(object sender, RoutedEventArgs e)
		{
			_focusedTextEdit = FocusedTextEdit.InternalNote;
		}

		private void LookUpEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
			if (sender is LookUpEdit lookUpEdit)
			{
				if (lookUpEdit.EditValue is ContractDTO contract)
				{
					// For example, number 17 with an empty Name shows "17 - Ohne Bezeichnung".
					e.DisplayText = $"{contract.Number} - {(string.IsNullOrEmpty(contract.Name) ? "Ohne Bezeichnung" : contract.Name)}";
					e.Handled = true;
				}
				else
				{
					// Any value that is not a ContractDTO, null included, shows blank text instead
					// of the editor's default.
					e.DisplayText = string.Empty;
					e.Handled = true;
				}
			}
		}


		public class Variable
		{
			public Variable(string name, string description, string example)
			{
				Guard.NotNull(name, nameof(name));
				Guard.NotNull(description, nameof(description));
				Guard.NotNull(example, nameof(example));

				Name = name;
				Description = description;
				Example = example;
			}

			public string Name { get; }

			public string Description { get; }

			public string Example { get; }
		}

		private enum FocusedTextEdit
		{
			ShortDescription,
			Description,
			InternalNote
		}
	}
}
