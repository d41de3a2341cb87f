/*
 * Picks an item template for organizational units: the synthetic all-devices entry gets
 * SpecialOuTemplate, other OrgUnit items get DefaultOuTemplate, and anything else falls back to
 * the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.OrganizationalUnit {
    public class OrgUnitTemplateSelector : DataTemplateSelector {
        public DataTemplate SpecialOuTemplate { get; set; }
        public DataTemplate DefaultOuTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            if (!(item is OrgUnit orgUnit))
                return base.SelectTemplate(item, container);
            
            // Matching is by localized name, so any unit with exactly that Name also gets the
            // special template.
            return orgUnit.Name == LocalizedStrings.DeploymentGroupView_AllDevicesWithoutAssignedOrganizationUnits ? SpecialOuTemplate : DefaultOuTemplate;
        }
    }
}
