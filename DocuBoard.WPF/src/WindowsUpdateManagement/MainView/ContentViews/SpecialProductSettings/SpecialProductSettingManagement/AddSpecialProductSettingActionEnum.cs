namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement
{
    public enum AddSpecialProductSettingActionEnum
    {
        KB,
        UpdateGuid
    }
}
