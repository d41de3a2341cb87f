/*
 * Data-contract entry carrying the chosen design name, which DesignViewModel saves as local
 * information.
 */
using DocuBoard.DataObjects.Entities;

using System.Runtime.Serialization;

namespace DocuBoard.WPF.Views.Settings.Design
{
    [DataContract]
    public class DesignSetting : ILocalInformation
    {
        [DataMember]
        public string DesignName { get; set; }
    }
}
