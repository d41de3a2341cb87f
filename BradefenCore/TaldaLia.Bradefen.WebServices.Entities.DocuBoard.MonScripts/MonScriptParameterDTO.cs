using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptParameterDTO
    {
        public int? AssetManagementCustomCategoryColumnI3D { get; set; }

        public string DefaultValue { get; set; }

        public string DisplayName { get; set; }

        public int I3D { get; set; }

        public bool IsRequired { get; set; }

        public string ParameterName { get; set; }

        public int ScriptI3D { get; set; }

        public MonScriptParameterValueType ValueType { get; set; }
    }
}
