/*
 * Holds the BitLocker state of one mounted volume on one computer as a data contract. Each
 * property carries DataMember, so all of them take part in serialization, and the class has no
 * logic of its own.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Bitlocker.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.Inventory.Implementation.Software.BitlockerInformation
{
    [DataContract]
    public class BitlockerInformation
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string MountPoint { get; set; }
        [DataMember]
        public BitlockerEncryptionMethodEnum EncryptionMethod { get; set; }
        /// <summary>
        /// Nullable, so a value that was never set stays null and can be told apart from false.
        /// </summary>
        [DataMember]
        public bool? AutoUnlockEnabled { get; set; }
        [DataMember]
        public bool? AutoUnlockKeyStored { get; set; }
        [DataMember]
        public BitlockerMetadataVersionEnum MetadataVersion { get; set; }

        [DataMember]
        public BitlockerVolumeStatusEnum VolumeStatus { get; set; }

        [DataMember]
        public bool ProtectionStatus { get; set; }

        [DataMember]
        public int LockStatus { get; set; }

        [DataMember]
        public decimal EncryptionPercentage { get; set; }

        [DataMember]
        public decimal WipePercentage { get; set; }

        [DataMember]
        public BitlockerVolumeTypeEnum VolumeType { get; set; }

        [DataMember]
        public decimal CapacityGB { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until a list is assigned.
        /// </summary>
        [DataMember]
        public List<KeyProtector> KeyProtector { get; set; }
    }
}
