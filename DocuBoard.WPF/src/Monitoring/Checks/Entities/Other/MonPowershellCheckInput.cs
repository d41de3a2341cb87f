using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using RMM.Checks.Shared.Entities.PowershellCheck;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zenvirix.MVVM.Util.Util.Extensions;
using LogLevel = Bradefen.Core.Logging.LogLevel;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other
{
  /// <summary>
  /// The mon powershell.
  /// Stores the Data insted of the RMM Files
  /// </summary>
  public class MonPowershellCheckInput : MonCheckInputBase
  {
    private string _script;
    private int _exitCodeError;
    private int _exitCodeSuccess;
    private int _exitCodeWarning;
    private ObservableCollection<MonPowershellCheckInputParameter> _parameters;
    private ObservableCollection<MonPowershellCheckInputReturnParameter> _returnParameters;
    private MonScript _monScript;
    private bool _compatibilityMode;
    private int _deviceI3D;

    /// <summary>
    /// Initializes a new instance of the <see cref="MonPowershellCheckInput"/> class. 
    /// Creates a new instance of MonPowershell
    /// </summary>
    public MonPowershellCheckInput()
    {
      // New checks start with exit codes 0 for success, 1 for error and 2 for warning;
      // FromRmmEntity overwrites all three.
      this.ExitCodeSuccess = 0;
      this.ExitCodeError = 1;
      this.ExitCodeWarning = 2;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MonPowershellCheckInput"/> class.
    /// Factory method to get a MonPowershell-Instance from an rmm-MonitorInput
    /// </summary>
    /// <param name="input">
    /// input-value of original Client
    /// </param>
    public MonPowershellCheckInput(PowershellCheckInput input)
        : this()
    {
      // FromRmmEntity is async void, so the constructor returns before any linked library script
      // and its parameters have been loaded.
      this.FromRmmEntity(input);
    }

    /// <summary>
    /// Gets or sets the script.
    /// </summary>
    public string Script
    {
      get
      {
        return this._script;
      }
      set
      {
        this.Set(ref this._script, value);
      }
    }

    /// <summary>
    /// Gets or sets the exit code success.
    /// </summary>
    public int ExitCodeSuccess
    {
      get
      {
        return this._exitCodeSuccess;
      }
      set
      {
        this.Set(ref this._exitCodeSuccess, value);
      }
    }

    /// <summary>
    /// Gets or sets the exit code warning.
    /// </summary>
    public int ExitCodeWarning
    {
      get
      {
        return this._exitCodeWarning;
      }
      set
      {
        this.Set(ref this._exitCodeWarning, value);
      }
    }

    /// <summary>
    /// Gets or sets the exit code error.
    /// </summary>
    public int ExitCodeError
    {
      get
      {
        return this._exitCodeError;
      }
      set
      {
        this.Set(ref this._exitCodeError, value);
      }
    }

    /// <summary>
    /// Gets or sets the parameters.
    /// </summary>
    public ObservableCollection<MonPowershellCheckInputParameter> Parameters
    {
      get
      {
        return this._parameters;
      }
      set
      {
        this.Set(ref this._parameters, value);
      }
    }

    /// <summary>
    /// Gets or sets the return parameters.
    /// </summary>
    public ObservableCollection<MonPowershellCheckInputReturnParameter> ReturnParameters
    {
      get
      {
        return this._returnParameters;
      }
      set
      {
        this.Set(ref this._returnParameters, value);
      }
    }

    /// <summary>
    /// Gets or sets the mon script.
    /// </summary>
    public MonScript MonScript
    {
      get
      {
        return this._monScript;
      }
      set
      {
        this.Set(ref this._monScript, value);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether compatibility mode.
    /// </summary>
    public bool CompatibilityMode
    {
      get
      {
        return this._compatibilityMode;
      }
      set
      {
        this.Set(ref this._compatibilityMode, value);
      }
    }

    /// <summary>
    /// Gets or sets the device i 3 d.
    /// </summary>
    public int DeviceI3D
    {
      get
      {
        return this._deviceI3D;
      }
      set
      {
        this.Set(ref this._deviceI3D, value);
      }
    }

    /// <summary>
    /// Converts the Viewmodel-Powershell-Entity to the RMM Entity
    /// </summary>
    public override object ToRmmEntity()
    {
      // Null Parameters or ReturnParameters stay null in the agent entity instead of becoming
      // empty lists; only the script's I3D is stored, never the MonScript object.
      var result = new PowershellCheckInput
      {
        Script = this.Script,
        ExitCodeSuccess = this.ExitCodeSuccess,
        ExitCodeWarning = this.ExitCodeWarning,
        ExitCodeError = this.ExitCodeError,
        Parameters = this.Parameters?.Select(x => (PowershellCheckInputParameter)x.ToRmmEntity()).ToList(),
        ReturnParameters = this.ReturnParameters?.Select(x => (PowershellCheckReturnParameter)x.ToRmmEntity()).ToList(),
        MonScriptI3D = this.MonScript?.I3D,
        CompatibilityMode = this.CompatibilityMode

      };
      return result;
    }

    /// <summary>
    /// Converts the RMM-Entity to the Viewmodel-Powershell-Entity
    /// </summary>
    /// <param name="checkInput">
    /// The check input.
    /// </param>
    public override async void FromRmmEntity(object checkInput)
    {
      // The cast throws if the argument is not a PowershellCheckInput.
      var input = (PowershellCheckInput)checkInput;
      this.Script = input.Script;
      this.ExitCodeSuccess = input.ExitCodeSuccess;
      this.ExitCodeWarning = input.ExitCodeWarning;
      this.ExitCodeError = input.ExitCodeError;
      this.CompatibilityMode = input.CompatibilityMode;
      // Input parameters collect in a local list first, so that Parameters is filled only once the
      // library script has been merged in.
      ObservableCollection<MonPowershellCheckInputParameter> parameters = new ObservableCollection<MonPowershellCheckInputParameter>();
      // Unlike ReturnParameters below, a null Parameters list on the input throws here.
      foreach (var p in input.Parameters)
      {
        MonPowershellCheckInputParameter monParameter = new MonPowershellCheckInputParameter();
        monParameter.FromRmmEntity(p);
        parameters.Add(monParameter);
      }

      this.ReturnParameters = new ObservableCollection<MonPowershellCheckInputReturnParameter>();
      foreach (var p in input.ReturnParameters.EmptyIfNull())
      {
        MonPowershellCheckInputReturnParameter returnParameter = new MonPowershellCheckInputReturnParameter();
        returnParameter.FromRmmEntity(p);
        this.ReturnParameters.Add(returnParameter);
      }

      // With a linked library script, its script text, exit codes and parameter definitions
      // replace the stored values.
      if (input.MonScriptI3D is not null)
      {
        // Everything from here on runs after the constructor has returned, so bound views see
        // these values arrive later.
        var monScriptService = IoC.Get<IAssetManagementMonScriptService>();
        Result<List<MonScriptDTO>> scripts = await monScriptService.GetMonScriptsByFilter(new MonScriptFilter
        {
          I3Ds = input.MonScriptI3D.Value.ObjectToList()
        });
        // Takes the first match; no check is made that the service found a script.
        this.MonScript = new MonScript(scripts.Data.FirstOrDefault());
        this.Script = this.MonScript.Script;
        this.ExitCodeSuccess = this.MonScript.ExitCodeSuccess;
        this.ExitCodeWarning = this.MonScript.ExitCodeWarning;
        this.ExitCodeError = this.MonScript.ExitCodeError;

        // Parameters are resolved for DeviceI3D, so DeviceI3D should be set before this runs.
        var params1 = await monScriptService.GetScriptParametersByFilterResolved(new MonScriptParameterResolvedFilter()
        {
          MonScriptParameterFilter = new MonScriptParameterFilter
          {
            ScriptI3Ds = input.MonScriptI3D.Value.ObjectToList()
          },
          ObjectI3D = this.DeviceI3D
        });

        // Matching is by ParameterName with an exact, case-sensitive Equals; stored entries with a
        // null ParameterName throw here.
        foreach (var monScriptParameterDto in params1)
        {
          var monPowershellCheckInputParameter = parameters.FirstOrDefault(x => x.ParameterName.Equals(monScriptParameterDto.ParameterName));
          if (monPowershellCheckInputParameter is not null)
          {
            monPowershellCheckInputParameter.DisplayName = monScriptParameterDto.DisplayName;
            monPowershellCheckInputParameter.ValueType = monScriptParameterDto.ValueType.ToCheckInputValueType();
            // Only a parameter bound to a custom category column has its stored value replaced by
            // the service's DefaultValue; other stored values are kept.
            if (monScriptParameterDto.AssetManagementCustomCategoryColumnI3D is not null)
            {
              monPowershellCheckInputParameter.AssetManagementCustomCategoryColumnI3D = monScriptParameterDto.AssetManagementCustomCategoryColumnI3D.Value;
              monPowershellCheckInputParameter.Value = monScriptParameterDto.DefaultValue;
            }
          }
          else
          {
            // A parameter that is new in the library script starts from its default value.
            parameters.Add(new MonPowershellCheckInputParameter()
            {
              Value = monScriptParameterDto.DefaultValue,
              DisplayName = monScriptParameterDto.DisplayName,
              IsRequired = monScriptParameterDto.IsRequired,
              ValueType = monScriptParameterDto.ValueType.ToCheckInputValueType(),
              ParameterName = monScriptParameterDto.ParameterName,
              AssetManagementCustomCategoryColumnI3D = monScriptParameterDto.AssetManagementCustomCategoryColumnI3D
            });
          }
        }

        //remove parameters that are not in params
        parameters.RemoveWhere(x => !params1.Any(y => y.ParameterName.Equals(x.ParameterName)));
        // Parameters is still null here when it has not been filled before, so it is created first.
        if (this.Parameters is null)
        {
          this.Parameters = new ObservableCollection<MonPowershellCheckInputParameter>();
        }
        // The existing collection is cleared and refilled rather than replaced, so bindings to the
        // collection instance keep working.
        this.Parameters.Clear();
        foreach (var p in parameters)
        {
          this.Parameters.Add(p);
        }

        
        // Same as above but with Return Parameters
        var returnParameters = await monScriptService.GetScriptReturnParametersByFilter(new MonScriptReturnParameterFilter()
        {
          ScriptI3Ds = input.MonScriptI3D.Value.ObjectToList(),
          ObjectI3D = this.DeviceI3D,
        });
        // Both the update and the add path below expect a Int, Long or Decimal value type: the
        // switch throws for any other, and so does the add path's mapping.
        foreach (var monScriptReturnParameterDto in returnParameters)
        {
          var monPowershellCheckInputParameter = this.ReturnParameters.FirstOrDefault(x => x.ParameterName.Equals(monScriptReturnParameterDto.ParameterName));
          if (monPowershellCheckInputParameter is not null)
          {
            monPowershellCheckInputParameter.DisplayName = monScriptReturnParameterDto.DisplayName;
            monPowershellCheckInputParameter.ValueType = monScriptReturnParameterDto.ValueType switch
            {
                MonScriptReturnParameterValueType.Int => PowershellCheckReturnValueType.Int,
                MonScriptReturnParameterValueType.Long => PowershellCheckReturnValueType.Long,
                MonScriptReturnParameterValueType.Decimal => PowershellCheckReturnValueType.Decimal,
                _ => throw new ArgumentOutOfRangeException()
            };
          }
          else
          {

            // A return parameter that is new in the library script gets no category column.
            this.ReturnParameters.Add(new MonPowershellCheckInputReturnParameter()
            {
              DisplayName = monScriptReturnParameterDto.DisplayName,
              ValueType = monScriptReturnParameterDto.ValueType.ToCheckReturnValueType(),
              ParameterName = monScriptReturnParameterDto.ParameterName,
            });
          }
        }
        //remove parameters that are not in params
        this.ReturnParameters.RemoveWhere(x => !returnParameters.Any(y => y.ParameterName.Equals(x.ParameterName)));
      }
      else
      {
        this.Parameters = parameters;
      }

    }
  }
}
