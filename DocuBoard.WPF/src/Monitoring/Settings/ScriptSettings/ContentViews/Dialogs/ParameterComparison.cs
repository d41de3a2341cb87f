using Bradefen.Interfaces.DocuBoard.MonScripts;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    /// <summary>
    /// Holds input for comparing a parameter before and after renewing a rmm script or asset checker script package,
    /// and eventually allows a choice which parameter value is used
    /// </summary>
    public class ParameterComparison : Caliburn.Micro.PropertyChangedBase
    {
        private bool _keepOldValue;

        public ParameterComparison(string parameterName, string oldDisplayName, string newDisplayName, string oldDefaultValue, string newDefaultValue, MonScriptParameterValueType oldValueType, MonScriptParameterValueType newValueType)
        {
            ParameterName = parameterName;
            // A missing display name falls back to the technical name, so renames are only
            // detected when both names differ after this fallback.
            OldDisplayName = oldDisplayName ?? parameterName;
            NewDisplayName = newDisplayName ?? parameterName;
            OldDefaultValue = oldDefaultValue ?? "";
            NewDefaultValue = newDefaultValue ?? "";
            OldValueType = oldValueType;
            NewValueType = newValueType;
            HasDisplayNameChange = OldDisplayName != NewDisplayName;
            HasTypeChange = oldValueType != newValueType;
            // Uses the raw old default, not the empty-string fallback; a null old default read as
            // Number does not parse, so it counts as incompatible.
            IsTypeChangeIncompatible = DetermineTypeCompatibility(oldValueType, newValueType, oldDefaultValue);
            TypeChangeInfo = HasTypeChange ? GetValueTypeName(oldValueType) + " -> " + GetValueTypeName(newValueType) : null;
            // Compatible parameters start out keeping their saved value; incompatible ones are
            // forced onto the new default.
            KeepOldValue = !IsTypeChangeIncompatible;
        }

        public string ParameterName { get; }

        /// <summary>
        /// Example: new display name "Port" and parameter name "p1" give "Port (p1)".
        /// </summary>
        public string DisplayName => NewDisplayName + " ("+ ParameterName + ")";

        public string OldDisplayName { get; }

        public string NewDisplayName { get; }

        public bool HasDisplayNameChange { get; }

        public string OldDefaultValue { get; }

        public string NewDefaultValue { get; }

        public MonScriptParameterValueType OldValueType { get; }

        public MonScriptParameterValueType NewValueType { get; }

        public bool HasTypeChange { get; }

        public bool IsTypeChangeIncompatible { get; }

        public bool CanChoose => !IsTypeChangeIncompatible;

        public string TypeChangeInfo { get; }

        public string RenamedFromText => string.Format(LocalizedStrings.KeepParameterValuesView_RenamedFrom, OldDisplayName);

        public string TypeChangeWarningText => string.Format(LocalizedStrings.KeepParameterValuesView_TypeChangeWarning, TypeChangeInfo);

        /// <summary>
        /// If true, the existing saved value is preserved.
        /// For incompatible type changes this stays false and cannot be turned on.
        /// </summary>
        public bool KeepOldValue
        {
            get => _keepOldValue;
            set
            {
                if (IsTypeChangeIncompatible && value)
                {
                    // Cannot check when type is incompatible — forced to use the new value
                    return;
                }

                // Notifies the inverse property only when the stored value really changed, so the
                // two bindings do not keep re-raising each other.
                if (Set(ref _keepOldValue, value))
                {
                    NotifyOfPropertyChange(nameof(UseNewValue));
                }
            }
        }

        /// <summary>
        /// Inverse of KeepOldValue — used for the "Update to '{default}'" radio / checkbox binding
        /// </summary>
        public bool UseNewValue
        {
            get => !_keepOldValue;
            set
            {
                if (IsTypeChangeIncompatible && value == false)
                {
                    // Cannot uncheck; type incompatible — forced to use the new value
                    return;
                }

                // Both properties share one field; setting this stores the opposite value.
                if (Set(ref _keepOldValue, !value))
                {
                    NotifyOfPropertyChange(nameof(KeepOldValue));
                }
            }
        }

        /// <summary>
        /// Returns true when the type change is incompatible, despite the method name; equal types
        /// are never incompatible.
        /// </summary>
        private static bool DetermineTypeCompatibility(MonScriptParameterValueType oldType, MonScriptParameterValueType newType, string oldDefaultValue)
        {
            if (oldType == newType)
            {
                return false;
            }

            // Any change to or from CustomCategory is incompatible, because the old value refers
            // to a column, not a plain value.
            if (oldType == MonScriptParameterValueType.CustomCategory)
            {
                return true;
            }

            if (newType == MonScriptParameterValueType.CustomCategory)
            {
                return true;
            }

            // Number -> Text/Password is always compatible
            if (oldType == MonScriptParameterValueType.Number && (newType == MonScriptParameterValueType.String || newType == MonScriptParameterValueType.Password))
            {
                return false;
            }

            // Text/Password -> Number incompatible only if old value is not a number
            if ((oldType == MonScriptParameterValueType.String || oldType == MonScriptParameterValueType.Password) && newType == MonScriptParameterValueType.Number)
            {
                // Example: "42" or "3.5" parses under the current culture and stays compatible,
                // while "abc" does not.
                bool oldIsNumeric = double.TryParse(oldDefaultValue, out _);
                return !oldIsNumeric;
            }

            // Text <-> Password: same kind, compatible
            if ((oldType == MonScriptParameterValueType.String && newType == MonScriptParameterValueType.Password) ||
                (oldType == MonScriptParameterValueType.Password && newType == MonScriptParameterValueType.String))
            {
                return false;
            }

            // Date -> Text is compatible
            if (oldType == MonScriptParameterValueType.Date && newType == MonScriptParameterValueType.String)
            {
                return false;
            }

            // Everything else is incompatible
            return true;
        }

        private static string GetValueTypeName(MonScriptParameterValueType valueType)
        {
            return valueType switch
            {
                MonScriptParameterValueType.String => LocalizedStrings.KeepParameterValuesView_TypeText,
                MonScriptParameterValueType.Date => LocalizedStrings.KeepParameterValuesView_TypeDate,
                MonScriptParameterValueType.Number => LocalizedStrings.KeepParameterValuesView_TypeNumber,
                MonScriptParameterValueType.Password => LocalizedStrings.KeepParameterValuesView_TypePassword,
                MonScriptParameterValueType.CustomCategory => LocalizedStrings.KeepParameterValuesView_TypeCustomCategory,
                _ => valueType.ToString()
            };
        }
    }
}
