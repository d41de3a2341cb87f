namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates
{
    public enum ExceptionRuleAssignmentKind
    {
        Device,
        Category,
        CustomerSite,
        Customer,
        Global
    }
}
