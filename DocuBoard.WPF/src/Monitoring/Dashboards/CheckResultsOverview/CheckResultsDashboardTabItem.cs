using System;
using System.Windows.Input;
using DevExpress.Mvvm;
using DocuBoard.DataObjects.Enums;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;

/// <summary>
/// Represents a single tab entry in the check results dashboard tabbed interface.
/// </summary>
public class CheckResultsDashboardTabItem
{
    #region Public Methods and Operators

    /// <summary>
    /// Configures the remove command for this tab with a custom removal action and marks the tab as removable.
    /// </summary>
    /// <param name="removeAction">
    /// The action to execute when the tab is removed.
    /// </param>
    public void SetRemoveCommand(Func<object> removeAction)
    {
        // The command discards the action's return value; the action is invoked on every
        // execution, not once.
        this.RemoveCommand = new DelegateCommand(() => removeAction.Invoke());
        // A tab is removable only after a remove command has been set, keeping the two properties
        // consistent.
        this.IsRemovable = true;
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets or sets the header text displayed on the tab.
    /// </summary>
    public string Header { get; set; }

    /// <summary>
    /// Gets or sets the dashboard tab type.
    /// </summary>
    public CheckResultsDashboardTab Tab { get; set; }

    /// <summary>
    /// Gets or sets the view model associated with this tab.
    /// </summary>
    public ICheckResultDashboardTab ViewModel { get; set; }

    /// <summary>
    /// Gets or sets the command invoked when the tab is removed.
    /// </summary>
    public ICommand RemoveCommand { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this tab can be removed by the user.
    /// </summary>
    public bool IsRemovable { get; set; }

    /// <summary>
    /// Gets or sets the zero-based position of this tab in the tab list.
    /// </summary>
    public int Index { get; set; }

    #endregion
}
