/*
 * Reports whether any entry in a service-mode list is active, testing each with
 * ServiceModesIsActive from MonToeSettings; an empty list gives false, and a null list throws from
 * LINQ's Any.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.AccessLock;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.TimeDepending;
using DocuBoard.WPF.Resources;
using static DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.TimeSettings.MonToeSettings;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer.Helper
{
    public class ServiceModeHelper
    {
        public static bool IsInServiceMode(List<MonServiceModeDTO> servicemodes)
        {
            return servicemodes.Any(ServiceModesIsActive);
        }
    }
}
