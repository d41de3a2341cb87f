/*
 * Holds the on/off state of the Windows update list filters as nine boolean flags. DataContract
 * and DataMember let the data contract serializer write and read each flag, and the class
 * implements ILocalInformation.
 */
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    [DataContract]
    public class WindowsUpdateFilterModel : ILocalInformation
    {
        /// <summary>
        /// A flag added without DataMember is skipped by the serializer, and a flag absent from
        /// stored data reads back as false.
        /// </summary>
        [DataMember]
        public bool AutomaticFilter { get; set; }
        [DataMember]
        public bool ManualFilter { get; set; }
        [DataMember]
        public bool IgnoreFilter { get; set; }
        [DataMember]
        public bool InactivePolicyFilter { get; set; }
        [DataMember]
        public bool WithoutPolicyFilter { get; set; }
        [DataMember]
        public bool InstalledUpdates { get; set; }
        [DataMember]
        public bool InstallingUpdates { get; set; }
        [DataMember]
        public bool NotInstalledUpdates { get; set; }
        [DataMember]
        public bool SupersededUpdates { get; set; }
    }
}
