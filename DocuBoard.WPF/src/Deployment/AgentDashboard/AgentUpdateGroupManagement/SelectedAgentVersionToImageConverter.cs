using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.AgentUpdateGroupManagement;

/// <summary>
/// Picks the status icon for an agent from its version against the newest version of the selected
/// update channel.
/// </summary>
public class SelectedAgentVersionToImageConverter : IMultiValueConverter
{
    /// <summary>
    /// Determine how the agent version is shown in TreeView
    /// </summary>
    /// <param name="values">[0]: current agent version of tree item, [1]: selected channel in combobox, [2]: ChannelVersions</param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns>An ok image if the agent is on the latest release of the channel, an update image if only the revision differs, otherwise a warning image</returns>
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // Any missing or wrongly typed binding value, or an empty version list, yields no image
        // rather than an exception.
        if (values[0] is not string version || values[1] is not string channel || values[2] is not ChannelVersionEntry[] { Length: > 0 } versions)
        {
            return null;
        }

        // Only entries for the selected channel count; entries whose version string does not parse
        // are dropped instead of failing the whole conversion.
        var versionRange = versions
            .Where(e => e.Channel == channel)
            .Select(e => Version.TryParse(e.Version, out var version) ? version : null)
            .Where(v => v is not null)
            .ToArray();

        if (versionRange.Length == 0)
        {
            return null;
        }

        if(!Version.TryParse(version, out var agentVersion))
        {
            return null;
        }

        var bestChannelVersion = versionRange.Max();

        if (agentVersion == bestChannelVersion)
        {
            return new BitmapImage(ResourceLinks.MonCheckOk);
        }

        if (agentVersion.Major == bestChannelVersion.Major && agentVersion.Minor == bestChannelVersion.Minor && agentVersion.Build == bestChannelVersion.Build)
        {
            return new BitmapImage(ResourceLinks.ArrowUpRound);
        }

        return new BitmapImage(ResourceLinks.MonCheckWarning);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
