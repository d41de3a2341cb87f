/*
 * Declares an empty class with no members, fields or behaviour.
 */
namespace DocuBoard.BL.VariableWizard
{
    public class TestAction
    {
    }
}
