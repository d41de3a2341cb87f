/*
 * Holds one package version's license text together with the user's acceptance of it, as a
 * data-contract object that binds to a view. The constructor fills all identifying values at once.
 * Afterwards only VersionI3D, Eula and Accepted remain publicly writable, and Accepted raises a
 * change notification on every assignment, even when the value is unchanged.
 */
using Caliburn.Micro;
using System.Runtime.Serialization;


namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula
{

    [DataContract]
    public class EulaVersion : PropertyChangedBase
    {
        /// <summary>
        /// Konstruktor zum erstellen des ViewModels
        /// </summary>
        /// <param name="i3D"><code>I3D</code> der Version</param>
        /// <param name="eula"><code>Eula</code> des PaketID</param>
        /// <param name="versionName">Name des Pakets</param>
        /// <param name="version">Version des Pakets</param>
        /// <param name="packageI3D"><code>I3D</code> des Pakets</param>
        public EulaVersion(int i3D, string eula, string versionName, string version, int packageI3D)
        {
            VersionI3D = i3D;
            Eula = eula;
            VersionName = versionName;
            Version = version;
            PackageI3D = packageI3D;
        }

        [DataMember]
        public int VersionI3D { get; set; }

        [DataMember]
        public string VersionName { get; private set; }

        [DataMember]
        public string Version { get; private set; }

        [DataMember]
        public int PackageI3D { get; private set; }

        public string VersionDisplayText
        {
            get
            {
                // Example: name "Tool" and version "2.1" give "Tool (2.1)"; a null part is
                // concatenated as empty.
                return VersionName + " (" + Version + ")";
            }
        }
        /// <summary>
        /// Defaults to an empty string, but the constructor overwrites it with whatever is passed,
        /// null included.
        /// </summary>
        [DataMember]
        public string Eula { get; set; } = "";
        
        
        private bool _accepted;

        [DataMember]
        public bool Accepted
        {
            get => _accepted;
            set
            {
                _accepted = value;
                NotifyOfPropertyChange("Accepted");
            }
        }
    }
}
