/*
 * Data contract holding one local download path, exposed as local information.
 */
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF.Views.PackageManagement.BradefenPortal
{
    [DataContract]
    public class LocalBradefenDownloadPath : ILocalInformation
    {
        [DataMember]
        public string LocalDownloadPath { get; set;  }
    }
}
