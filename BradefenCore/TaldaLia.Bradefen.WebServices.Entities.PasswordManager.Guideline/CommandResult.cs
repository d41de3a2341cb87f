namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class CommandResult
    {
        public string ResultCode { get; set; }

        public string ResultDescription { get; set; }

        public string ResultMessage { get; set; }

        public ResultState ResultState { get; set; }
    }
}
