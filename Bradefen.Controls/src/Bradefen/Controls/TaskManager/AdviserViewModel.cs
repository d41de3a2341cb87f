/*
 * Holds an adviser type and its display text; both are passed through Guard checks in the
 * constructor and cannot change afterwards.
 */
using Bradefen.Core;
using Bradefen.Interfaces.CustomerArea;

namespace Bradefen.Controls.TaskManager
{
    public class AdviserViewModel
    {
        public AdviserType Type { get; }

        public string DisplayText { get; }

        public AdviserViewModel(AdviserType type, string displayText)
        {
            Guard.NotInvalidEnum(type, nameof(type));
            Guard.NotNullOrWhiteSpace(displayText, nameof(displayText));

            Type = type;
            DisplayText = displayText;
        }
    }
}
