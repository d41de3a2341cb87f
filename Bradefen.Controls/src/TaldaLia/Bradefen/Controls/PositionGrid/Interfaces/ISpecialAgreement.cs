/*
 * Special agreement shape with I3D, number, config ID and an outdated flag.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface ISpecialAgreement
    {
        int I3D { get; set; }
        string Number { get; set; }
        string ConfigID { get; set; }
        bool IsOutdated { get; set; }
    }
}
