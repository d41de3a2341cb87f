/*
 * Empty message type named like the AgentUIHub NewHelpdeskNotification constant.
 */
namespace RMM.Agent.Shared.Requests
{
    public class NewHelpdeskNotification
    {
    }
}
