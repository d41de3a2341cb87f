/*
 * Cost center shape with I3D, number, description and a deleted flag.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface ICostCenter
    {
        int I3D { get; set; }
        string Number { get; set; }
        string Description { get; set; }
        bool IsDeleted { get; set; }
    }
}
