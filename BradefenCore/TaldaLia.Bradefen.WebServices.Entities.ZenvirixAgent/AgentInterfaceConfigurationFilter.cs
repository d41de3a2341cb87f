namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class AgentInterfaceConfigurationFilter
    {
    }
}
