// Files of this part import these TaldaLia.Bradefen namespaces, and no assembly puts a type
// there; declaring them lets those imports resolve.
namespace TaldaLia.Bradefen.WebServices.Entities.Eventlog
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Agent
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagement
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagement.Filter
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.SchedulerDefinition
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.Files
{
}

namespace TaldaLia.Bradefen.WebServices.RestRequests.Sync
{
}
