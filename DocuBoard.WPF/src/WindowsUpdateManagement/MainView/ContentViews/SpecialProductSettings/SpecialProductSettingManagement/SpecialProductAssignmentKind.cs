namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement
{
    public enum SpecialProductAssignmentKind
    {
        Global,
        General,
        Customer,
        CustomerSite,
        Device,
        Category
    }
}
