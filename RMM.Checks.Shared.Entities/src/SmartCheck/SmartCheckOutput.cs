/*
 * SMART check result: the shared Message plus one SmartCheckHardDriveResult per drive entry.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SmartCheck
{
    [DataContract]
    public class SmartCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public List<SmartCheckHardDriveResult> DriveResults { get; set; }
    }
}
