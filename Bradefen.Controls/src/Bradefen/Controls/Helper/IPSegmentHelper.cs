/*
 * Builds network segment items from the SNMP ARP and routing entries of the given device items.
 * Each device and segment are linked both ways through ConnectedShapes. Segments are keyed by
 * destination address, so routes to the same destination share one segment. That segment is
 * created the first time the destination appears, with its mask turned into a CIDR prefix and
 * flagged for saving. If no segment comes out at all, a LayoutingException with a German message
 * is thrown.
 */
using Bradefen.Controls.NetworkMap.Common;
using Bradefen.Controls.NetworkMap.Exceptions;
using Bradefen.Controls.NetworkMap.View;
using Bradefen.Controls.NetworkMap.View.Diagram;
using Bradefen.Controls.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Bradefen.Controls.Helper
{
    public static class IPSegmentHelper
    {
        public static IList<NetworkMapDiagramItemViewModel> DiscoverSegments(IList<NetworkMapDiagramItemViewModel> items)
        {
            var result = new List<NetworkMapDiagramItemViewModel>();

            foreach (NetworkMapDiagramItemViewModel thisItem in items)
            {
                // Every item is expected to carry DeviceData with SnmpDetails; routes are read
                // directly from them.
                foreach (var currentRouting in thisItem.DeviceData.SnmpDetails.SnmpArpRoutings)
                {
                    if (currentRouting.RoutingDestination == "0.0.0.0" || currentRouting.RoutingSubnet == "0.0.0.0" ||
                        IPAddress.IsLoopback(IPAddress.Parse(currentRouting.RoutingDestination)))
                    {
                        continue;
                    }
                    // Lookup uses the destination only, so a later route to the same address with
                    // another mask joins the existing segment and keeps the first mask.
                    NetworkMapDiagramItemViewModel segment = result.FirstOrDefault(f => f.SegmentItem.SubnetAddress == currentRouting.RoutingDestination);

                    if (segment == null)
                    {
                        int cidr = IPAddress.Parse(currentRouting.RoutingSubnet).SubnetMaskToCIDR();
                        segment = new NetworkMapDiagramItemViewModel(NetworkMapItemType.Segment)
                        {
                            SegmentItem =
                                {
                                    Text = $"{currentRouting.RoutingDestination}/{cidr}",
                                    Cidr = cidr,
                                    SubnetAddress = currentRouting.RoutingDestination,
                                    SubnetMask = currentRouting.RoutingSubnet,
                                },
                            NeedsSaving = true
                        };
                        result.Add(segment);
                    }

                    // The link is added on both sides so that either the segment or the device can
                    // find the other.
                    segment.ConnectedShapes.Add(thisItem);

                    thisItem.ConnectedShapes.Add(segment);
                }
            }

            // Also reached for an empty item list or when every route was filtered out.
            if (result.Count == 0)
            {
                throw new LayoutingException(
                    "Es lagen keine managebaren Switche oder Router im inventarisierten Netzbereich! " +
                    Environment.NewLine + Environment.NewLine +
                    "Bitte stellen Sie sicher, dass Sie alle benötigten Netzebereiche inventarisiert haben.");
            }

            return result;
        }
    }
}
