using System;
using Bradefen.Interfaces.BL;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.UserInputArea
{
    /// <summary>
    /// Checks user input with the given function.
    /// </summary>
    public class UserInputValidator : IUserInputValidator
    {
        private readonly Func<string, Result> _isValid;

        public UserInputValidator(Func<string, Result> isValid)
        {
            _isValid = isValid;
        }

        public Result IsValid(string userInput)
        {
            return _isValid(userInput);
        }
    }
}
