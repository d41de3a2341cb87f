/*
 * Extensions on network map item view models. One arranges a container's child shapes in a grid
 * inside the container. The other builds a WPF tooltip that depends on the item type. Layout
 * throws for any item that is not a container. Devices take their tooltip from device data,
 * segments get one built from subnet fields, and labels show their display text. Containers,
 * clusters, objects and groups get null, and unknown types throw.
 */
using Bradefen.Controls.NetworkMap.Common.Dalrotia;
using Bradefen.Controls.NetworkMap.View.Diagram;
using Bradefen.Controls.Extensions.Diagram;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using DevExpress.Xpf.Diagram;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Bradefen.Controls.Extensions
{
    using Point = System.Windows.Point;

    public static class NetworkMapViewItemExtensions
    {
        public static void UpdateChildrenPositions(this NetworkMapDiagramItemViewModel self, Point position, int padding)
        {
            // Guard: only container items have children to lay out.
            if (self.Type != NetworkMapItemType.Container)
            {
                throw new Exception("This can only be used with containers");
            }

            // Children start padding units right of and below the given position; rows are half
            // the child count rounded up, at least one, so 5 children give (5 + 1) / 2 = 3 rows
            // and 0 children give 1.
            self.DiagramContainer.GetDiagram().ApplyRowedGridLayout(self.ContainerChildren.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), new Point(position.X + padding, position.Y + padding), rowCount: Math.Max(1, (self.ContainerChildren.Count + 1) / 2));
        }

        public static ToolTip GenerateToolTip(this NetworkMapDiagramItemViewModel self)
        {
            switch (self.Type)
            {
                case NetworkMapItemType.Device:
                    return self.DeviceData.ToolTip;
                case NetworkMapItemType.Container:
                    return null;
                case NetworkMapItemType.Cluster:
                    return null;
                case NetworkMapItemType.Segment:
                    // Builds three lines with bold captions: subnet address, mask, and prefix
                    // length written with a leading slash, for example "/24".
                    var documentText = new TextBlock();
                    documentText.Inlines.Add(new Run() { Text = "Segment: ", FontWeight = FontWeights.Bold });
                    documentText.Inlines.Add(new Run() { Text = self.SegmentItem.SubnetAddress });
                    documentText.Inlines.Add(new Run() { Text = Environment.NewLine });
                    documentText.Inlines.Add(new Run() { Text = "Maske: ", FontWeight = FontWeights.Bold });
                    documentText.Inlines.Add(new Run() { Text = self.SegmentItem.SubnetMask });
                    documentText.Inlines.Add(new Run() { Text = Environment.NewLine });
                    documentText.Inlines.Add(new Run() { Text = "CIDR: ", FontWeight = FontWeights.Bold });
                    documentText.Inlines.Add(new Run() { Text = $"/{self.SegmentItem.Cidr}" });
                    return new ToolTip()
                    {
                        Content = documentText
                    };
                case NetworkMapItemType.Object:
                    return null;
                case NetworkMapItemType.Group:
                    return null;
                case NetworkMapItemType.Label:
                    // Label tooltips show the same text the label displays.
                    return new ToolTip()
                    {
                        Content = new TextBlock()
                        {
                            Text = self.LabelItem.GetDisplayText()
                        }
                    };
                default:
                    // Any enum value outside the listed cases throws.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
