/*
 * Holds one return parameter of a PowerShell check for the view model, with a notifying setter for
 * each property, and converts it to and from the RMM PowershellCheckReturnParameter entity. Each
 * setter stores the value and notifies only when it differs from the stored one. The conversions
 * carry DisplayName, ValueType, ParameterName and the custom category column id; IsRequired and
 * Value are in neither, so they keep whatever this instance already holds.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.PowershellCheck;
using System;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other
{
  public class MonPowershellCheckInputReturnParameter : MonCheckInputBase
  {
    private string _displayName;
    private string _parameterName;
    private bool _isRequired;
    private PowershellCheckReturnValueType _valueType;
    private string _value;
    private int? _assetManagementCustomCategoryColumnI3D;

    /// <summary>
    /// Gets or sets the display name.
    /// </summary>
    public string DisplayName
    {
      get
      {
        return this._displayName;
      }

      set
      {
        // Comparing before storing means setting DisplayName to its current value, such as "CPU"
        // over "CPU", changes nothing and raises no notification; string == compares contents, not
        // references.
        if (this._displayName == value)
        {
          return;
        }

        this._displayName = value;
        this.NotifyOfPropertyChange(() => this.DisplayName);
      }
    }

    /// <summary>
    /// Gets or sets the parameter name.
    /// </summary>
    public string ParameterName
    {
      get
      {
        return this._parameterName;
      }

      set
      {
        if (this._parameterName == value)
        {
          return;
        }

        this._parameterName = value;
        this.NotifyOfPropertyChange(() => this.ParameterName);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether is required.
    /// </summary>
    public bool IsRequired
    {
      get
      {
        return this._isRequired;
      }

      set
      {
        if (this._isRequired == value)
        {
          return;
        }

        this._isRequired = value;
        this.NotifyOfPropertyChange(() => this.IsRequired);
      }
    }

    /// <summary>
    /// Gets or sets the ppowershellparametervalue type.
    /// </summary>
    public PowershellCheckReturnValueType ValueType
    {
      get
      {
        return this._valueType;
      }

      set
      {
        // Enum values compare by their underlying number, so reassigning the current member raises
        // nothing.
        if (this._valueType == value)
        {
          return;
        }

        this._valueType = value;
        this.NotifyOfPropertyChange(() => this.ValueType);
      }
    }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    public string Value
    {
      get
      {
        return this._value;
      }

      set
      {
        if (this._value == value)
        {
          return;
        }

        this._value = value;
        this.NotifyOfPropertyChange(() => this.Value);
      }
    }

    /// <summary>
    /// Gets or sets the asset management custom category column i 3 d.
    /// </summary>
    public int? AssetManagementCustomCategoryColumnI3D
    {
      get
      {
        return this._assetManagementCustomCategoryColumnI3D;
      }

      set
      {
        // With int? the check treats two nulls as equal and null against a number as different, so
        // going from 5 to null notifies but null to null does not.
        if (this._assetManagementCustomCategoryColumnI3D == value)
        {
          return;
        }

        this._assetManagementCustomCategoryColumnI3D = value;
        this.NotifyOfPropertyChange(() => this.AssetManagementCustomCategoryColumnI3D);
      }
    }

    public override object ToRmmEntity()
    {
      // Returns a new entity on each call; an unset column id stays null in it.
      return new PowershellCheckReturnParameter()
      {
        DisplayName = this.DisplayName,
        ValueType = this.ValueType,
        ParameterName = this.ParameterName,
        AssetManagementCustomCategoryColumnI3D = this.AssetManagementCustomCategoryColumnI3D,
      };
    }

    public override void FromRmmEntity(object checkInput)
    {
      // The cast throws InvalidCastException for any other type; each assignment below goes
      // through its setter, so only values that change raise a notification.
      var input = (PowershellCheckReturnParameter)checkInput;
      this.DisplayName = input.DisplayName;
      this.ValueType = input.ValueType;
      this.ParameterName = input.ParameterName;
      this.AssetManagementCustomCategoryColumnI3D = input.AssetManagementCustomCategoryColumnI3D;
    }
  }
}
