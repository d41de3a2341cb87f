/*
 * Holds one input parameter of a PowerShell check for the view model and copies it to and from the
 * RMM PowershellCheckInputParameter entity. Its plain auto-properties raise no change notification
 * when set, and both conversions map the same six values.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.PowershellCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other
{
  public class MonPowershellCheckInputParameter : MonCheckInputBase
  {
    public string DisplayName { get; set; }
    public string ParameterName { get; set; }

    public bool IsRequired { get; set; }
    public PowershellCheckInputValueType ValueType { get; set; }
    public string Value { get; set; }
    public int? AssetManagementCustomCategoryColumnI3D { get; set; }
    /// <summary>
    /// Builds a new entity on each call, so later edits to this object do not reach an entity
    /// returned earlier.
    /// </summary>
    public override object ToRmmEntity()
    {
      return new PowershellCheckInputParameter()
      {
        DisplayName = this.DisplayName,
        Value = this.Value,
        ValueType = this.ValueType,
        IsRequired = IsRequired,
        ParameterName = this.ParameterName,
        AssetManagementCustomCategoryColumnI3D = this.AssetManagementCustomCategoryColumnI3D
      };
    }
    public override void FromRmmEntity(object checkInput)
    {
      // The cast throws InvalidCastException for any other type, and a null argument fails when
      // its members are read below.
      var input = (PowershellCheckInputParameter)checkInput;
      this.DisplayName = input.DisplayName;
      this.Value = input.Value;
      this.ValueType = input.ValueType;
      this.IsRequired = input.IsRequired;
      this.ParameterName = input.ParameterName;
      this.AssetManagementCustomCategoryColumnI3D = input.AssetManagementCustomCategoryColumnI3D;
    }
  }
}
