/*
 * Immutable text for one pending operation; the dashboard displays the oldest one.
 */
namespace Bradefen.Controls.AutomateDashboard.Data
{
    public class LoadingMessage
    {
        public LoadingMessage(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
