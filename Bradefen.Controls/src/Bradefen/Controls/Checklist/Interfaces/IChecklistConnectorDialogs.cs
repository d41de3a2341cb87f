using Bradefen.Controls.Checklist.ChecklistViews;
using Bradefen.Controls.Checklist.ChecklistViews.Categories;
using Bradefen.Controls.Checklist.ChecklistViews.Workstep;
using Bradefen.Controls.Checklist.EditorViews;
using Bradefen.Controls.PasswordManager.Dialogs;

namespace Bradefen.Controls.Checklist.Interfaces
{
    /// <summary>
    /// Dialog contract used by the checklist views. Each method shows a modal view bound to the
    /// given view model and returns its dialog result. A true result means the user confirmed.
    /// False or null means the view was cancelled or closed, and callers should then ignore any
    /// edits left in the view model. Because the result is a nullable bool, callers must compare
    /// against true rather than test for false, so that a null result is handled as a cancel.
    /// </summary>
    public interface IChecklistConnectorDialogs
    {
        /// <summary>
        /// The open create or edit workstep view dialog.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="workstepParentName">The workstep parent name.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenCreateOrEditWorkstepViewDialog(CreateWorkstepViewModel viewModel, string workstepParentName = null);

        /// <summary>
        /// The open create or edit workplan view dialog.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenCreateOrEditWorkplanViewDialog(CreateWorkplanViewModel viewModel);

        /// <summary>
        /// The open workplan view dialog.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenWorkplanViewDialog(ChecklistViewModel viewModel);

        /// <summary>
        /// The open all workplans view dialog.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenAllWorkplansViewDialog(AllWorkplansViewModel viewModel);

        /// <summary>
        /// The open recurrence view dialog.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenRecurrenceViewDialog(SetChecklistRecurrenceViewModel viewModel);

        /// <summary>
        /// The open select workstep or workplans view.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenSelectWorkstepOrWorkplansView(SelectWorkstepOrWorkplansViewModel viewModel);

        /// <summary>
        /// The open template management view.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenTemplateManagementView(TemplateManagementViewModel viewModel);

        /// <summary>
        /// The open rtf editor view.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenRtfEditorView(RTFEditorViewModel viewModel);

        /// <summary>
        /// The open create view.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool? OpenCategoryCreateView(CreateCategoryViewModel viewModel);

        /// <summary>
        /// The displays the search account view.
        /// </summary>
        /// <param name="searchAccountViewModel">The search account view model.</param>
        /// <returns>Whether the object selection was successful or not.</returns>
        bool? ShowSearchAccountView(SearchAccountViewModel searchAccountViewModel);

        /// <summary>
        /// The displays the checklist search view.
        /// </summary>
        /// <param name="checklistSearchViewModel">The checklist search view model.</param>
        /// <returns>Whether the object selection was successful or not.</returns>
        bool? ShowChecklistSearchView(BradefenChecklist.ChecklistSearch.ChecklistSearchViewModel checklistSearchViewModel);
    }
}
