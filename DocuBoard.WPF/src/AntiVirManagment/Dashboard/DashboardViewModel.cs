using System;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.AntiVirManagment.Dashboard;

/// <summary>
/// Screen of the antivirus dashboard; its view saves the grid layout when the screen is left.
/// </summary>
public class DashboardViewModel : Screen
{
    public EventHandler SaveLayout;

    protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
    {
        SaveLayout?.Invoke(this, EventArgs.Empty);
        return base.OnDeactivateAsync(close, cancellationToken);
    }
}
