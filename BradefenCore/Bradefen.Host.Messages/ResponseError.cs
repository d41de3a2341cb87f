namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The error of a failed web service call.
    /// </summary>
    public class ResponseError
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public string MessageText => Message;

        /// <summary>
        /// The error as the outcome of the call: failed, with this message and code.
        /// </summary>
        public TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline.CommandResult GetActionResultModel() =>
            new TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline.CommandResult { ResultState = TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline.ResultState.Failed, ResultMessage = Message, ResultCode = Code.ToString() };
    }
}
