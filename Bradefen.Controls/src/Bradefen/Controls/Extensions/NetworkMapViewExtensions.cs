/*
 * Extension that produces an AssetManagementDeviceData from a network map view DTO, creating a
 * fresh instance on each call.
 */
using Bradefen.Controls.NetworkMap.Exceptions;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Controls.NetworkMap.View.Diagram;
using TaldaLia.Bradefen.WebServices.Entities.Base;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Networking;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using TaldaLia.Bradefen.WebServices.Entities.Serverbundle.General;

namespace Bradefen.Controls.Extensions
{
    public static class NetworkMapViewExtensions
    {
        public static AssetManagementDeviceData ToAssetManagementDeviceData(this NetworkMapViewDTO self)
        {
            var result = new AssetManagementDeviceData();
            return result;
        }
    }
}
