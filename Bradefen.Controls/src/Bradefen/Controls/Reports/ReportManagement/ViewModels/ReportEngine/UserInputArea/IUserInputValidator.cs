using Bradefen.Interfaces.BL;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.UserInputArea
{
    /// <summary>
    /// Checks text a user typed; a failed result carries the message to show.
    /// </summary>
    public interface IUserInputValidator
    {
        Result IsValid(string userInput);
    }
}
