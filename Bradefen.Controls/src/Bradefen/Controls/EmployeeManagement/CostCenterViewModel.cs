/*
 * Wraps a cost center record for display and builds its label from the number and description each
 * time the label is read.
 */
namespace Bradefen.Controls.EmployeeManagement;

using TaldaLia.Bradefen.WebServices.Entities.Warehousing;

public class CostCenterViewModel
{
    public CostCenterViewModel(CostCenterDTO costCenter)
    {
        this.CostCenter = costCenter;
    }

    public CostCenterDTO CostCenter { get; }

    public string DisplayText
    {
        get
        {
            return GenerateCostCenterPreviewName();
        }
    }

    /// <summary>
    /// Falls back to whichever part is not blank; if both are blank, Description is returned as it
    /// is. Number "4711" and description "Sales" give "4711 - Sales".
    /// </summary>
    private string GenerateCostCenterPreviewName()
    {
        if (string.IsNullOrWhiteSpace(this.CostCenter.Number))
        {
            return this.CostCenter.Description;
        }

        if (string.IsNullOrWhiteSpace(this.CostCenter.Description))
        {
            return this.CostCenter.Number;
        }

        return this.CostCenter.Number + " - " + this.CostCenter.Description;
    }
}
