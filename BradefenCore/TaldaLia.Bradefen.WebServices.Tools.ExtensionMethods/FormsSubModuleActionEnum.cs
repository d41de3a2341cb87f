namespace TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods
{
    public enum FormsSubModuleActionEnum
    {
        DataProtectionPrivacyAll
    }
}
