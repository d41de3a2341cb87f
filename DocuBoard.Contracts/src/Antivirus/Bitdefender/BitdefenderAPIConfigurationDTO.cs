using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using System.Runtime.Serialization;

namespace DocuBoard.Contracts.Antivirus.Bitdefender
{
    /// <summary>
    /// Stored through the local information storage, which requires ILocalInformation and a
    /// parameterless constructor.
    /// </summary>
    [DataContract]
    public class BitdefenderAPIConfigurationDTO : ILocalInformation
    {
        /// <summary>
        ///     The url to the Bitdefender-API
        /// </summary>
        [DataMember]
        public string APIUrl { get; set; }

        /// <summary>
        ///     The API-Key
        /// </summary>
        [DataMember]
        public string APIKey { get; set; }
    }
}
