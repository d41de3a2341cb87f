/*
 * Turns the two deployment rule enums into display text for the UI. Rule types map to localized
 * resource strings, while OU types map to fixed German literals. Any enum value not listed in a
 * switch yields an empty string rather than throwing.
 */
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules
{
    public static class DeploymentRuleExtensions
    {
        /// <summary>
        /// Deny and Allow are the only rule types with a label; anything else gives string.Empty.
        /// </summary>
        public static string GetReadableString(this DeploymentRuleType type)
        {
            return type switch
            {
                DeploymentRuleType.Deny => LocalizedStrings.DeploymentRuleExtensions_GetReadableString_Verweigern,
                DeploymentRuleType.Allow => LocalizedStrings.DeploymentRuleExtensions_GetReadableString_Ausführen,
                _ => string.Empty
            };
        }

        /// <summary>
        /// These labels are hard-coded literals, so they do not follow the resource culture the way
        /// the rule type labels do.
        /// </summary>
        public static string GetReadableString(this DeploymentRuleOuType type)
        {
            return type switch
            {
                DeploymentRuleOuType.AllCurrentGroupsIncludingSubGroups => "Alle aktuellen Gruppen (inkl. Untergruppen)",
                DeploymentRuleOuType.SelectedGroupsIncludingSubGroups => "Ausgewählte Gruppen (inkl. Untergruppen)",
                _ => string.Empty
            };
        }
    }
}
