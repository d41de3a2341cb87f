/*
 * Stores locally kept settings for starting a remote viewer client: the executable path plus the
 * last user and domain.
 */
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.Contracts.Database.DataObjects
{
    [DataContract]
    public class RiverviewerClientPath : ILocalInformation
    {
        /// <summary>
        /// A new instance starts with a fixed default executable path under Program Files (x86);
        /// LastUser and LastDomain start null.
        /// </summary>
        public RiverviewerClientPath()
        {
            Path = @"C:\Program Files (x86)\Zenvirix GmbH\Riverviewer\Riverviewer.exe";
        }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string LastUser { get; set; }

        [DataMember]
        public string LastDomain { get; set; }
    }
}
