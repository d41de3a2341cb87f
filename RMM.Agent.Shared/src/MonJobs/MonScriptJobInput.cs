/*
 * Serializable contracts for running a monitoring script. The input lists the parameters to pass,
 * each with a name, a required flag, a value type and a string value, and it lists the return
 * parameters the script is expected to produce. MonScriptJobReturnValue carries one produced
 * value, keyed by a column id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace RMM.Agent.Shared.MonJobs
{
    [DataContractAttribute]
    public class MonScriptJobInput
    {
        [DataMember]
        public List<MonScriptJobInputParameter> Parameters { get; set; }
        
        [DataMember]
        public List<MonScriptJobReturnParameter> ReturnParameters { get; set; }
    }
    
    [DataContractAttribute]
    public class MonScriptJobInputParameter
    {
        [DataMember]
        public string DisplayName { get; set; }
        
        [DataMember]
        public string ParameterName { get; set; }
        
        [DataMember]
        public bool IsRequired { get; set; }
        
        [DataMember]
        public MonScriptParameterValueType ValueType { get; set; }
        
        /// <summary>
        /// Value is a string for every ValueType.
        /// </summary>
        [DataMember]
        public string Value { get; set; }
        
        /// <summary>
        /// The int? type allows a parameter to carry no custom category column id at all.
        /// </summary>
        [DataMember]
        public int? AssetManagementCustomCategoryColumnI3D { get; set; }
    }

    [DataContractAttribute]
    public class MonScriptJobReturnParameter
    {
        [DataMember]
        public string ParameterName { get; set; }
        
        [DataMember]
        public string DisplayName { get; set; }
        
        [DataMember]
        public MonScriptReturnParameterValueType ValueType { get; set; }
        
        [DataMember]
        public int? AssetManagementCustomCategoryColumnI3D { get; set; }
        
        [DataMember]
        public int? AssetManagementCustomCategoryDataI3D { get; set; }
    }
    
    [DataContractAttribute]
    public class MonScriptJobReturnValue
    {
        /// <summary>
        /// Unlike the nullable column ids on the parameter types, this id is always present and is
        /// 0 when never set.
        /// </summary>
        [DataMember]
        public int ColumnI3D { get; set; }
        
        [DataMember]
        public string Value { get; set; }
    }
}
