/*
 * Builds a WPF tooltip that describes one SNMP device. The tooltip is a single TextBlock made of
 * Runs: a bold label followed by a plain value. The type and IP address lines are always present.
 * The location line and the description line are added only when the DTO carries that data.
 */
using Bradefen.Data.WebServices.Monitoring;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Bradefen.Controls.Extensions
{
    public static class AssetManagementDeviceExtensions
    {
        /// <summary>
        /// The type text comes from the caller, not from the DTO. The method reads self.IPAddress
        /// without a check, so a null self throws NullReferenceException.
        /// </summary>
        public static ToolTip GenerateToolTip(this AssetManagementSNMPDetailDTO self, string type)
        {
            var tooltipMessage = new TextBlock();
            tooltipMessage.Inlines.Add(new Run() { Text = "Typ: ", FontWeight = FontWeights.Bold });
            tooltipMessage.Inlines.Add(new Run() { Text = type });

            // Each section after the first begins with its own newline Run, so the text never ends
            // with an empty trailing line.
            tooltipMessage.Inlines.Add(new Run() { Text = Environment.NewLine });
            tooltipMessage.Inlines.Add(new Run() { Text = "IP-Adresse: ", FontWeight = FontWeights.Bold });
            tooltipMessage.Inlines.Add(new Run() { Text = self.IPAddress });

            // A null, empty or whitespace-only Location drops the whole line, label included.
            if (!string.IsNullOrWhiteSpace(self.Location))
            {
                tooltipMessage.Inlines.Add(new Run() { Text = Environment.NewLine });
                tooltipMessage.Inlines.Add(new Run() { Text = "Ort: ", FontWeight = FontWeights.Bold });
                tooltipMessage.Inlines.Add(new Run() { Text = self.Location });
            }

            // The description label appears whenever the detail object exists, even when its text
            // is blank. In that case a light grey dash stands in for the text, so the label is
            // never left without a value.
            if (self.SnmpArpNetworkMapDeviceDetail != null)
            {
                tooltipMessage.Inlines.Add(new Run() { Text = Environment.NewLine });
                tooltipMessage.Inlines.Add(new Run() { Text = "Beschreibung: ", FontWeight = FontWeights.Bold });
                if (string.IsNullOrWhiteSpace(self.SnmpArpNetworkMapDeviceDetail.NetworkMapDescription))
                {
                    tooltipMessage.Inlines.Add(new Run() { Text = "-", FontWeight = FontWeights.Light, Foreground = new SolidColorBrush(Colors.DarkGray) });
                }
                else
                {
                    tooltipMessage.Inlines.Add(new Run() { Text = self.SnmpArpNetworkMapDeviceDetail.NetworkMapDescription });
                }
            }

            // Every call builds a new TextBlock and a new ToolTip, so no element is shared between
            // controls.
            var toolTip = new ToolTip();
            toolTip.Content = tooltipMessage;
            return toolTip;
        }
    }
}
