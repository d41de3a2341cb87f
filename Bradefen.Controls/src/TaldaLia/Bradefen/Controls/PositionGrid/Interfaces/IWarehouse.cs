/*
 * Warehouse shape holding only an I3D and a name.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface IWarehouse
    {
        int I3D { get; set; }
        string Name { get; set; }
    }
}
