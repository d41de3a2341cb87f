/*
 * Stores one locally kept file path as a serializable data object with an inherited Id.
 */
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.Contracts.ExchangeServer.DataObjects
{
    [DataContract]
    public class NMapPathDTO : BaseDTO, ILocalInformation
    {
        [DataMember]
        public string Path { get; set; }
    }
}
