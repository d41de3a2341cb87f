namespace Bradefen.Data.WebServices.Monitoring
{
    /// <summary>
    /// Texts of the Bradefen layer.
    /// </summary>
    public static class BradefenResources
    {
        public const string CR_AccountNotDeleted = "The account could not be deleted.";

        public const string CR_AccountNotSaved = "The account could not be saved.";

        public const string CR_ValueNotFound = "The value was not found.";

        public const string CR_CreateNewAccount = "Creating the new account was cancelled.";

        public const string Err_PasswordManagerGetAvailableCategoriesForCustomerFromEmployee = "The categories available to the employee for the customer could not be loaded.";
    }
}
