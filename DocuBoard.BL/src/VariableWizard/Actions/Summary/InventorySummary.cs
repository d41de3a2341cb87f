/*
 * One node of a summary tree with a name, image and description; the constructor creates the child
 * list empty, and outside code can only change its contents.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace DocuBoard.BL.VariableWizard.Actions.Summary
{
    public class InventorySummary
    {
        public InventorySummary()
        {
            ChildSummaries = new List<InventorySummary>();
        }
        public string Name { get; set; }
        public ImageSource Image { get; set; }
        public string Description { get; set; }
        public List<InventorySummary> ChildSummaries { get; private set; }
    }
}
