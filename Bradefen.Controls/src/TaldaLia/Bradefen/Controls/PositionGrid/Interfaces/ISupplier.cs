/*
 * Supplier shape holding only an I3D and a name.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface ISupplier
    {
        int I3D { get; set; }
        string Name { get; set; }
    }
}
