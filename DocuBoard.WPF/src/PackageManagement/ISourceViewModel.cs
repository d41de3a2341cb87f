using Bradefen.Data.Entities.DocuBoard;

namespace DocuBoard.WPF.Views.PackageManagement
{
    /// <summary>
    /// A row of the package source list (folder or FTP).
    /// </summary>
    public interface ISourceViewModel
    {
        int I3D { get; }

        DeployablePackageSourceKind Kind { get; }
    }
}
