using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF.Views.CometBackup.UiModels
{
    /// <summary>What the backup window keeps on this machine: the office account id, so it is asked for once.</summary>
    [DataContract]
    public class RmmBackupStoredLocalInformation : ILocalInformation
    {
        [DataMember]
        public int OfficeAccountId { get; set; }
    }
}
