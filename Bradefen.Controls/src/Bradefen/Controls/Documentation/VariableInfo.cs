/*
 * Plain data holder carrying a variable's name, category and type as strings.
 */
namespace Bradefen.Controls.Documentation
{
    public class VariableInfo
    {
        public string Name { get; set; }

        public string Category { get; set; }

        public string Type { get; set; }
    }
}
