/*
 * Adapts a COM installation-behaviour object to the same interface by forwarding each property to
 * it on every read, with nothing cached, and adds a ToString that prints the four values.
 */
using System.Text;
using WUApiLib;

namespace WUApiWrapper.Data;

public class InstallationBehaviour : IInstallationBehavior
{
    public IInstallationBehavior Behaviour { get; }

    public InstallationBehaviour(IInstallationBehavior behaviour)
    {
        Behaviour = behaviour;
    }

    public override string ToString()
    {
        // Produces four lines, each indented four spaces with labels padded so the colons line up,
        // e.g. "    Impact                     : <value>", each ended by the platform newline.
        var builder = new StringBuilder();
        builder.AppendLine($"    CanRequestUserInput        : {CanRequestUserInput}");
        builder.AppendLine($"    RequiresNetworkConnectivity: {RequiresNetworkConnectivity}");
        builder.AppendLine($"    Impact                     : {Impact}");
        builder.AppendLine($"    RebootBehavior             : {RebootBehavior}");
        return builder.ToString();
    }

    public bool CanRequestUserInput => Behaviour.CanRequestUserInput;
    public bool RequiresNetworkConnectivity => Behaviour.RequiresNetworkConnectivity;
    public InstallationImpact Impact => Behaviour.Impact;
    public InstallationRebootBehavior RebootBehavior => Behaviour.RebootBehavior;
}
