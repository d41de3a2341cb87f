namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public enum EmployeeApplyType
    {
        AccountOwner
    }
}
