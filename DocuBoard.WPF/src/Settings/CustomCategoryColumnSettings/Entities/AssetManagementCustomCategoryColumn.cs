/*
 * Holds one user-defined field as a bindable object for the settings page. The constructor copies
 * a DTO's values in, ToDTO copies them back out into a new DTO, and each property setter raises a
 * change notification only when the value actually differs.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities
{
  public class AssetManagementCustomCategoryColumn : PropertyChangedBase
  {
    private int _i3D;
    private AssetManagementCustomCategoryObjectKind _objectKind;
    private AssetManagementCustomCategoryFieldType _dataKind;
    private string _defaultValue;
    private string _name;
    public AssetManagementCustomCategoryColumn(AssetManagementCustomCategoryColumnDTO column)
    {
      // A null DTO leaves every property at its default: I3D is 0 and the strings are null.
      if (column == null)
      {
        return;
      }
      I3D = column.I3D;
      Name = column.Name;
      ObjectKind = column.ObjectKind;
      DataKind = column.DataKind;
      // A null default value is not copied, so DefaultValue stays null.
      if (column.DefaultValue != null)
      {
        DefaultValue = column.DefaultValue;
      }
    }

    public AssetManagementCustomCategoryColumnDTO ToDTO()
    {
      return new AssetManagementCustomCategoryColumnDTO()
      {
        I3D = I3D,
        Name = Name,
        ObjectKind = ObjectKind,
        DataKind = DataKind,
        DefaultValue = DefaultValue
      };
    }

    /// <summary>
    /// Identifies a stored field; the settings view model queues deletions only for values above
    /// zero.
    /// </summary>
    public int I3D
    {
      get => _i3D;
      set
      {
        if (value == _i3D)
        {
          return;
        }
        _i3D = value;
        NotifyOfPropertyChange();
      }
    }

    public string Name
    {
      get => _name;
      set
      {
        if (value == _name)
        {
          return;
        }
        _name = value;
        NotifyOfPropertyChange();
      }
    }

    public AssetManagementCustomCategoryObjectKind ObjectKind
    {
      get => _objectKind;
      set
      {
        if (value == _objectKind)
        {
          return;
        }
        _objectKind = value;
        NotifyOfPropertyChange();
      }
    }

    public AssetManagementCustomCategoryFieldType DataKind
    {
      get => _dataKind;
      set
      {
        if (value == _dataKind)
        {
          return;
        }
        _dataKind = value;
        NotifyOfPropertyChange();
      }
    }

    public string DefaultValue
    {
      get => _defaultValue;
      set
      {
        if (value == _defaultValue)
        {
          return;
        }
        _defaultValue = value;
        NotifyOfPropertyChange();
      }
    }
  }
}
