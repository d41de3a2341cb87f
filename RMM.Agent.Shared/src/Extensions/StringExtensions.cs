namespace RMM.Agent.Shared.Extensions;

/// <summary>
/// string extension methods
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Appends a joiner and a value to the self string
    /// </summary>
    /// <param name="self">string to extend</param>
    /// <param name="joiner">the string to join the values</param>
    /// <param name="values">The values to append</param>
    /// <returns></returns>
    public static string Append(this string self, string joiner, params string[] values)
    {
        foreach (string value in values)
        {
            self += value.StartsWith(joiner) ? value : joiner + value;
        }

        return self;
    }

    /// <summary>
    /// Ensures that the input string starts with the seed. If missing. Prepends the seed to existing input string.
    /// </summary>
    /// <param name="self">string to extend</param>
    /// <param name="start">the string to start with</param>
    /// <returns></returns>
    public static string EnsureStartsWith(this string self, string start)
    {
        if (!self.StartsWith(start))
            self = start + self;

        return self;
    }
}
