/*
 * Converts Dalrotia configuration enum values into display labels for a one-way binding. Convert
 * first gets a description string through GetEnumDescription. It maps DalrotiaSetupModeEnum's
 * Install, Repair and Uninstall straight to labels. Any other value has its string compared
 * against the ProtectedStrings description helpers to pick a LocalizedStrings entry. The match is
 * on text, not on enum type, so values from different enums that share a description get the same
 * label.
 */
using Bradefen.Interfaces.Dalrotia;
using DocuBoard.WPF.Resources;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using DocuBoard.WPF.Converter;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Turns Dalrotia configuration enum values into localized labels. It matches on each value's
    /// Description text, or on the value name when the field has no attributes.
    /// </summary>
    public class LocalisationConverterDalrotiaConfiguration : IValueConverter
    {
        /// <summary>
        /// Looks the value up as a field named by its ToString text. A value that names no single
        /// field, such as an undefined number or a combined flag set, gets no FieldInfo and yields
        /// the NoDescription text.
        /// </summary>
        private string GetEnumDescription(Enum enumObj)
        {
            if (enumObj == null)
                return ProtectedStrings.NoDescription();

            FieldInfo fi = enumObj.GetType().GetField(enumObj.ToString());
            if (fi == null)
                return ProtectedStrings.NoDescription();

            // Passing false limits the lookup to attributes declared on the field itself.
            object[] attributesArray = fi.GetCustomAttributes(false);

            if (attributesArray.Length == 0)
            {
                return enumObj.ToString();
            }
            else
            {
                // When attributes are present, the first one is taken as the DescriptionAttribute,
                // so a field's description has to be its first attribute.
                DescriptionAttribute attrib = attributesArray[0] as DescriptionAttribute;
                return attrib.Description;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and non-enum values, such as a boxed int, both fail the cast and get the
            // NoDescription text.
            if (value as Enum == null) return ProtectedStrings.NoDescription();
            var obj = value as Enum;
            // The description is computed before the setup-mode check, so for
            // DalrotiaSetupModeEnum it is used only when the value is none of the three handled
            // cases.
            var o = GetEnumDescription(obj);
            // DalrotiaSetupModeEnum is matched by value rather than by text, so its labels do not
            // depend on its descriptions.
            if (obj is DalrotiaSetupModeEnum)
            {
                var dalrotiaSetup = (DalrotiaSetupModeEnum)obj;
                switch (dalrotiaSetup)
                {
                    case DalrotiaSetupModeEnum.Install:
                        return LocalizedStrings.OwnPackageInstallStepView_Installieren;

                    case DalrotiaSetupModeEnum.Repair:
                        return LocalizedStrings.OwnPackageInstallStepView_Reparieren;

                    case DalrotiaSetupModeEnum.Uninstall:
                        return LocalizedStrings.OwnPackageInstallStepView_Deinstallieren;
                }
            }

            // Each comparison is ordinal, case-sensitive string equality, and the first match
            // wins. For example, a field described with the same text as
            // ProtectedStrings.LowDescription() returns
            // LocalizedStrings.PolicySettingsView_Niedrig, whichever enum it belongs to. A new
            // label needs a branch here, before the final return.
            if (o == ProtectedStrings.AutomaticDescription()) { return LocalizedStrings.ActionOnFoundTreeItemView_Automatisch; }
            else if (o == ProtectedStrings.InteractiveDescription()) { return LocalizedStrings.ActionOnFoundTreeItemView_Interaktiv; }
            else if (o == ProtectedStrings.TerminalServerModeServerOnlyDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_TerminalServerModeServerOnly; }
            else if (o == ProtectedStrings.OffDescription()) { return LocalizedStrings.ReportTreeItemView_Aus; }
            else if (o == ProtectedStrings.NormalDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_Normal; }
            else if (o == ProtectedStrings.ExtendedDescription()) { return LocalizedStrings.ReportTreeItemView_Erweitert; }
            else if (o == ProtectedStrings.RepairDescription()) { return LocalizedStrings.OwnPackageInstallStepView_Reparieren; }
            else if (o == ProtectedStrings.RenameDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_Umbenennen; }
            else if (o == ProtectedStrings.QuarantineDescription()) { return LocalizedStrings.PasswordTreeItemView_Quarantäne; }
            else if (o == ProtectedStrings.DeleteDescription()) { return LocalizedStrings.Löschen; }
            else if (o == ProtectedStrings.IgnoreDescription()) { return LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Ignorieren; }
            else if (o == ProtectedStrings.OverwriteAndDeleteDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_ÜberschreibenUndLöschen; }
            else if (o == ProtectedStrings.DenyAccessDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_ZugriffVerweigern; }
            else if (o == ProtectedStrings.LowDescription()) { return LocalizedStrings.PolicySettingsView_Niedrig; }
            else if (o == ProtectedStrings.MediumDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_Mittel; }
            else if (o == ProtectedStrings.HighDescription()) { return LocalizedStrings.OwnPackageCreatorView_Hoch; }
            else if (o == ProtectedStrings.DoNotScanMailsDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_MailsNichtScannen; }
            else if (o == ProtectedStrings.ScanIncomingMailsOnlyDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_NurAnkommendeMailsScannen; }
            else if (o == ProtectedStrings.ScanPop3OnlyDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_NurPOP3Scannen; }
            else if (o == ProtectedStrings.ScanImapOnlyDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_NurIMAPScannen; }
            else if (o == ProtectedStrings.ScanImapAndPop3Description()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_IMAPUndPOP3Scannen; }
            else if (o == ProtectedStrings.ScanOutgoingMailsOnlyDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_NurAbgehendeMailsScannen; }
            else if (o == ProtectedStrings.ScanIncomingAndOutgoingMailsDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_AnkommendeUndAbgehendeMailsScannen; }
            else if (o == ProtectedStrings.ScanIncomingPop3AndOutgoingMailsDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_AnkommendePOP3UndAbgehendeMailsScannen; }
            else if (o == ProtectedStrings.BlockDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_Blockieren; }
            else if (o == ProtectedStrings.IsolateDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_Isolieren; }
            else if (o == ProtectedStrings.IgnoreDescription()) { return LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Ignorieren; }
            else if (o == ProtectedStrings.InteractiveDescription()) { return LocalizedStrings.ActionOnFoundTreeItemView_Interaktiv; }
            else if (o == ProtectedStrings.AutomaticDescription()) { return LocalizedStrings.ActionOnFoundTreeItemView_Automatisch; }
            else if (o == ProtectedStrings.AllFilesDescription()) { return LocalizedStrings.ScanTreeItemView_AlleDateien; }
            else if (o == ProtectedStrings.SmartFileSelectionDescription()) { return LocalizedStrings.LocalisationConverterDalrotiaConfiguration_Convert_IntelligenteDateiAuswahl; }
            // Without a match, the description is returned unlocalized; when the field has no
            // attributes, that is the value name.
            return o;
        }

        /// <summary>
        /// Labels are not mapped back to enum values, and any input yields an empty string, so this
        /// converter suits one-way bindings only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }
}
