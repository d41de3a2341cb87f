using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptReturnParameterDTO
    {
        public int? AssetManagementCustomCategoryColumnI3D { get; set; }

        public string DisplayName { get; set; }

        public int I3D { get; set; }

        public string ParameterName { get; set; }

        public int ScriptI3D { get; set; }

        public MonScriptReturnParameterValueType ValueType { get; set; }
    }
}
