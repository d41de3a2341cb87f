/*
 * Contract shape with I3D, number, description, a nullable contingent kind and a finished flag.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface IContract
    {
        int I3D { get; set; }
        string Number { get; set; }
        string Description { get; set; }
        int? ContingentKind { get; set; }
        bool IsFinished { get; set; }
    }
}
