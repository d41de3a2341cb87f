/*
 * Change-notifying form of a script return parameter, built from MonScriptReturnParameterDTO and
 * converted back to it. Unlike MonScriptParameter, ValueType is a plain property with no side
 * effects, and CustomCategoryValueTypeConverter writes it from the linked column's DataKind. The
 * column id stays nullable here but is flattened to a plain number when sent back.
 */
using System.Runtime.Serialization;
using Caliburn.Micro;
using beltetra;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities
{
    public class MonScriptReturnParameter : PropertyChangedBase, ICustomCategoryColumnParameter
    {
        private int _i3d;
        private int _scriptI3D;
        private string _parameterName;
        private string _displayName;
        private MonScriptReturnParameterValueType _valueType;
        private int? _assetManagementCustomCategoryColumnI3D;

        public MonScriptReturnParameter()
        {
        }

        /// <summary>
        /// Copies fields one to one; no setter has side effects, so the order of assignments does
        /// not change the result.
        /// </summary>
        public MonScriptReturnParameter(MonScriptReturnParameterDTO parameter)
        {
            I3D = parameter.I3D;
            ScriptI3D = parameter.ScriptI3D;
            ParameterName = parameter.ParameterName;
            DisplayName = parameter.DisplayName;
            ValueType = parameter.ValueType;
            AssetManagementCustomCategoryColumnI3D = parameter.AssetManagementCustomCategoryColumnI3D;
        }

        /// <summary>
        /// A new DTO is built on each call. A null column id goes out as 0 through
        /// GetValueOrDefault, so null and 0 both arrive as 0, while an id of 4 goes out as 4.
        /// </summary>
        public MonScriptReturnParameterDTO ToDto()
        {
            return new MonScriptReturnParameterDTO
            {
                I3D = I3D,
                ScriptI3D = ScriptI3D,
                ParameterName = ParameterName,
                DisplayName = DisplayName,
                ValueType = ValueType,
                AssetManagementCustomCategoryColumnI3D = AssetManagementCustomCategoryColumnI3D.GetValueOrDefault()
            };
        }

        /// <summary>
        /// Unlike the other properties, I3D carries no DataMember attribute.
        /// </summary>
        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value, nameof(I3D));
        }

        [DataMember]
        public int ScriptI3D
        {
            get => _scriptI3D;
            set => Set(ref _scriptI3D, value, nameof(ScriptI3D));
        }

        [DataMember]
        public string ParameterName
        {
            get => _parameterName;
            set => Set(ref _parameterName, value, nameof(ParameterName));
        }

        [DataMember]
        public string DisplayName
        {
            get => _displayName;
            set => Set(ref _displayName, value, nameof(DisplayName));          
        }

        /// <summary>
        /// Plain setter: unlike MonScriptParameter.ValueType it touches no other property, and
        /// CustomCategoryValueTypeConverter assigns it whenever that binding is evaluated.
        /// </summary>
        [DataMember]
        public MonScriptReturnParameterValueType ValueType
        {
            get => _valueType;
            set => Set(ref _valueType, value, nameof(ValueType));           
        }

        /// <summary>
        /// Nullable here, with null meaning no column; ToDto sends null as 0.
        /// </summary>
        [DataMember]
        public int? AssetManagementCustomCategoryColumnI3D
        {
            get => _assetManagementCustomCategoryColumnI3D;
            set => Set(ref _assetManagementCustomCategoryColumnI3D, value, nameof(AssetManagementCustomCategoryColumnI3D));    
        }
    }
}
