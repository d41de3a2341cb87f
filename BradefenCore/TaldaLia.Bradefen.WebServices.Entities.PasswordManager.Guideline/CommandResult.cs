using System.Linq;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class CommandResult
    {
        public string ResultCode { get; set; }

        public string ResultDescription { get; set; }

        public string ResultMessage { get; set; }

        public ResultState ResultState { get; set; }

        /// <summary>
        /// The message, the description and the code, one a line, as text for the user.
        /// </summary>
        public string GetResultReadableTextBlock() =>
            string.Join(System.Environment.NewLine, new[] { ResultMessage, ResultDescription, string.IsNullOrEmpty(ResultCode) ? null : "Code: " + ResultCode }.Where(line => !string.IsNullOrWhiteSpace(line)));
    }
}
