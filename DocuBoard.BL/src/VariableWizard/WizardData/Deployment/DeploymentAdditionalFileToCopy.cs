using System;
using System.IO;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    /// <summary>
    /// A local file that is copied to the device together with the package: LocalFilePath is the
    /// folder, LocalFileName the file inside it. A file with a version id is copied for that
    /// version only; with both ids at 0 it goes with every version. Two entries for the same file
    /// are equal.
    /// </summary>
    [DataContract]
    public class DeploymentAdditionalFileToCopy : IEquatable<DeploymentAdditionalFileToCopy>
    {
        [DataMember]
        public string LocalFilePath { get; set; }

        [DataMember]
        public string LocalFileName { get; set; }

        [DataMember]
        public int VersionI3D { get; set; }

        [DataMember]
        public int VersionPortalI3D { get; set; }

        /// <summary>
        /// The full local path of the file.
        /// </summary>
        public string LocalFileFullName => Path.Combine(LocalFilePath ?? string.Empty, LocalFileName ?? string.Empty);

        /// <summary>
        /// Deletes the local file; a file that is already gone is no error.
        /// </summary>
        public void DeleteThisFile()
        {
            if (File.Exists(LocalFileFullName))
            {
                File.Delete(LocalFileFullName);
            }
        }

        public bool Equals(DeploymentAdditionalFileToCopy other)
        {
            return other != null && string.Equals(LocalFileFullName, other.LocalFileFullName, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DeploymentAdditionalFileToCopy);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(LocalFileFullName);
        }
    }
}
