/*
 * Three embedding sources for task management; None is 0 and the default.
 */
namespace Bradefen.Controls.TaskManagement
{
    public enum EmbeddedSource
    {
        None,
        Contract,
        CRM
    }
}
