/*
 * Editable, change-notifying form of a script input parameter that converts to and from
 * MonScriptParameterDTO. The ValueType setter keeps the column link and IsRequired in line with
 * the chosen type before it stores the type itself. Because of that, the order of assignments in
 * the DTO constructor shapes the final state.
 */
using System.Runtime.Serialization;
using Caliburn.Micro;
using beltetra;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities
{
    [DataContract]
    public class MonScriptParameter : PropertyChangedBase, ICustomCategoryColumnParameter
    {
        private int _i3d;
        private int _scriptI3D;
        private string _parameterName;
        private string _displayName;
        private string _defaultValue;
        private bool _isRequired;
        private MonScriptParameterValueType _valueType;
        private int? _assetManagementCustomCategoryColumnI3D;

        public MonScriptParameter()
        {
        }

        /// <summary>
        /// ValueType is assigned after IsRequired and before the column id. For a
        /// CustomCategoryColumn DTO with IsRequired true, the setter turns IsRequired to false, and
        /// the DTO's column id then overwrites the 0 the setter wrote, even when that id is null.
        /// </summary>
        public MonScriptParameter(MonScriptParameterDTO parameter)
        {
            I3D = parameter.I3D;
            ScriptI3D = parameter.ScriptI3D;
            ParameterName = parameter.ParameterName;
            DisplayName = parameter.DisplayName;
            DefaultValue = parameter.DefaultValue;
            IsRequired = parameter.IsRequired;
            ValueType = parameter.ValueType;
            AssetManagementCustomCategoryColumnI3D = parameter.AssetManagementCustomCategoryColumnI3D;
        }

        /// <summary>
        /// Copies every property, including I3D. A parameter built from a DTO and sent back through
        /// here keeps its values, except IsRequired where the ValueType setter changed it.
        /// </summary>
        public MonScriptParameterDTO ToDto()
        {
            return new MonScriptParameterDTO
            {
                I3D = I3D,
                ScriptI3D = ScriptI3D,
                ParameterName = ParameterName,
                DisplayName = DisplayName,
                DefaultValue = DefaultValue,
                IsRequired = IsRequired,
                ValueType = ValueType,
                AssetManagementCustomCategoryColumnI3D = AssetManagementCustomCategoryColumnI3D
            };
        }

        /// <summary>
        /// I3D has no DataMember attribute, so DataContract serialization of this type leaves it
        /// out, while ToDto still copies it.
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

        [DataMember]
        public string DefaultValue
        {
            get => _defaultValue;
            set => Set(ref _defaultValue, value, nameof(DefaultValue));
        }

        [DataMember]
        public bool IsRequired
        {
            get => _isRequired;
            set => Set(ref _isRequired, value, nameof(IsRequired));
        }

        [DataMember]
        public MonScriptParameterValueType ValueType
        {
            get => _valueType;
            // The side effects run before Set, so change notices for the column id and IsRequired
            // fire before the one for ValueType.
            set
            {
                // Any other type clears the link, because default for int? is null.
                if (value != MonScriptParameterValueType.CustomCategoryColumn)
                {
                    AssetManagementCustomCategoryColumnI3D = default;
                }
                else
                {
                    // Switching to CustomCategoryColumn keeps an existing column id and writes 0
                    // only when none is set.
                    if (AssetManagementCustomCategoryColumnI3D == null)
                    {
                        AssetManagementCustomCategoryColumnI3D = 0;
                    }
                    // IsRequired is forced off for column-linked parameters, the same case where
                    // ParameterValueTypeToIsRequiredEnabledConverter disables the IsRequired
                    // input.
                    IsRequired = false;
                }
                Set(ref _valueType, value, nameof(ValueType));
            }
        }

        [DataMember]
        public int? AssetManagementCustomCategoryColumnI3D
        {
            get => _assetManagementCustomCategoryColumnI3D;
            set => Set(ref _assetManagementCustomCategoryColumnI3D, value, nameof(AssetManagementCustomCategoryColumnI3D));
        }

        /// <summary>
        /// Returns null when DisplayName is unset.
        /// </summary>
        public override string ToString() => DisplayName;
    }
}
