using System;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using RMM.Checks.Shared.Entities.PowershellCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other
{
  /// <summary>
  /// Maps a script parameter's value types onto the value types the check sends to the agent.
  /// </summary>
  public static class MonScriptParameterValueTypeExtensions
  {
    public static PowershellCheckInputValueType ToCheckInputValueType(this MonScriptParameterValueType valueType)
    {
      switch (valueType)
      {
        case MonScriptParameterValueType.Date:
        case MonScriptParameterValueType.DateTime:
          return PowershellCheckInputValueType.Date;
        case MonScriptParameterValueType.Number:
        case MonScriptParameterValueType.Integer:
          return PowershellCheckInputValueType.Number;
        case MonScriptParameterValueType.Password:
        case MonScriptParameterValueType.Encrypted:
          return PowershellCheckInputValueType.Password;
        case MonScriptParameterValueType.CustomCategory:
        case MonScriptParameterValueType.AssetManagementCustomCategory:
        case MonScriptParameterValueType.FromCustomCategory:
          return PowershellCheckInputValueType.CustomCategory;
        default:
          return PowershellCheckInputValueType.Text;
      }
    }

    public static PowershellCheckReturnValueType ToCheckReturnValueType(this MonScriptReturnParameterValueType valueType)
    {
      return valueType switch
      {
        MonScriptReturnParameterValueType.Int => PowershellCheckReturnValueType.Int,
        MonScriptReturnParameterValueType.Long => PowershellCheckReturnValueType.Long,
        MonScriptReturnParameterValueType.Decimal => PowershellCheckReturnValueType.Decimal,
        _ => throw new ArgumentOutOfRangeException(nameof(valueType))
      };
    }
  }
}
