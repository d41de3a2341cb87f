/*
 * Holds display text, a variable name and a return-parameter flag.
 */
namespace DocuBoard.WPF.Views.Monitoring.Jobs;

public class RightClickParameter
{
    public string DisplayText { get; set; }
    public string VariableName { get; set; }
    public bool IsReturnParameter { get; set; }
}
