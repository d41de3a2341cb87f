/*
 * Cost object shape with the same four members as ICostCenter.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface ICostObject
    {
        int I3D { get; set; }
        string Number { get; set; }
        string Description { get; set; }
        bool IsDeleted { get; set; }
    }
}
