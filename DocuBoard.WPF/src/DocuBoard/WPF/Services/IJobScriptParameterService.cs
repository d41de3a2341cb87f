using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;

namespace DocuBoard.WPF.Services;

/// <summary>
/// Used to be able to record the script settings selected for monitoring tasks, to be able to re-use
/// them.
/// </summary>
public interface IJobScriptParameterService
{
    /// <summary>
    /// Handles loaded test parameters by either loading already saved ones from the database or
    /// creating new ones from the loaded test parameters.
    /// </summary>
    /// <param name="parameters">The list of test parameters to handle.</param>
    /// <param name="scriptName">The script name associated with the parameters.</param>
    /// <returns>A task that represents the asynchronous operation, containing an observable
    /// collection of monitoring job script parameters.</returns>
    Task<ObservableCollection<MonJobScriptParameter>> HandleScriptParametersAsync(
        List<MonScriptParameter> parameters,
        string scriptName
    );
}
