/*
 * Holds the checklist work plans and the recurrence picked in a task-management wizard; with no
 * constructor, both start as null until set.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;

namespace DocuBoard.BL.VariableWizard.WizardData.TaskManagement
{
    public class TaskManagementChecklistSelectionWizardData : IHaveVariableWizardData
    {
        #region Properties

        public List<RBChecklistWorkplanDTO> Checklists { get; set; }

        public RBChecklistRecurrenceDTO Recurrence { get; set; }

        #endregion
    }
}
