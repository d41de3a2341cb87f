using System;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.UserInputArea
{
    public class StringEventArgs : EventArgs
    {
        public StringEventArgs(string value)
        {
            String = value;
        }

        public string String { get; }
    }
}
