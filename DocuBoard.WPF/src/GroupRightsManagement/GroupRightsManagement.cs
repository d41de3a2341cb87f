/*
 * Declares an empty class with no fields, members or behavior.
 */
namespace DocuBoard.WPF.Views.GroupRightsManagement
{
    public class GroupRightsManagement
    {
    }
}
