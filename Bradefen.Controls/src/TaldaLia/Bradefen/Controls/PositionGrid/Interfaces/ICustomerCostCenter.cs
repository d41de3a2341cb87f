/*
 * Customer cost center exposed only as a settable display text.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface ICustomerCostCenter
    {
        string DisplayText { get; set; }
    }
}
