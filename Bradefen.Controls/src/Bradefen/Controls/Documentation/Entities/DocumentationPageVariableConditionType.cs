namespace Bradefen.Controls.Documentation.Entities
{
    /// <summary>
    /// How a table variable's column value is compared with a condition's value: text, number,
    /// time window and date comparisons, and whether a value is set at all.
    /// </summary>
    public enum DocumentationPageVariableConditionType
    {
        Is,
        IsNot,
        Contains,
        DoesntContain,
        StartsWith,
        EndsWith,
        IsSet,
        IsNotSet,
        IsLower,
        IsGreater,
        IsLowerOrEqual,
        IsGreaterOrEqual,
        IsEquals,
        IsNotEquals,
        IsInLastDays,
        IsInNextDays,
        IsInLastHours,
        IsInNextHours,
        IsOlderThanDays,
        IsOlderThanHours,
        DateIsBefore,
        DateIsAfter
    }
}
