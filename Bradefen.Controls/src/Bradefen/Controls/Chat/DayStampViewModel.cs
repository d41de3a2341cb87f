using System;

namespace Bradefen.Controls.Chat;

/// <summary>
/// The date line shown in the chat before the first message of a day.
/// </summary>
public class DayStampViewModel : ChatItemViewModel
{
    public DateTime Day { get; }

    public DayStampViewModel(DateTime day)
    {
        Day = day;
    }
}
