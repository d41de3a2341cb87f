/*
 * Chooses the icon for a tree-list row holding an organizational unit, given either as a DTO or
 * wrapped in an AdOrgUnit. Select unwraps the AdOrgUnit and passes the DTO to the helper, which
 * picks the icon from the DTO's ObjectClass. Any other row type, a null wrapped DTO, or an
 * ObjectClass matching neither test yields null, so the node shows no icon.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

public class OuTreeNodeImageSelector : TreeListNodeImageSelector
{
    public override ImageSource Select(TreeListRowData rowData)
    {
        if (rowData.Row is AssetManagementADOrganizationalUnitDTO)
            return ImageFromAssetManagementADOrganizationalUnitDTO(rowData.Row as AssetManagementADOrganizationalUnitDTO);
        if (rowData.Row is AdOrgUnit)
            return ImageFromAssetManagementADOrganizationalUnitDTO((rowData.Row as AdOrgUnit)?.AdUnitDto);
        return null;
    }

    private ImageSource ImageFromAssetManagementADOrganizationalUnitDTO(
        AssetManagementADOrganizationalUnitDTO? dto)
    {
        if (dto == null)
            return null;
        // The organizational-unit test runs first, so an ObjectClass that matches both tests gets
        // the OrgUnit icon.
        if (dto.ObjectClass.Contains(Texts.Organizational_Unit))
            return new BitmapImage(ResourceLinks.OrgUnit);
        // A built-in domain or built-in container shows the Active Directory icon.
        if (dto.ObjectClass.Contains(Texts.Builtin_Domain) || dto.ObjectClass.Contains(Texts.Builtin))
            return new BitmapImage(ResourceLinks.Active_Directory);
        return null;
    }
}
