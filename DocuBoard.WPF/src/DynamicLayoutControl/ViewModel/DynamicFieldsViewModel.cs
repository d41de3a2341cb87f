/*
 * Holds a set of dynamic fields with their current values keyed by each field's I3D, and moves the
 * layout text between the parent view model and the custom-category service. The constructor and
 * GetFieldsAndValues convert between one field-to-value dictionary and the separate Fields and
 * FieldValues properties. ReplaceFieldsAndReturnTheOldOnes swaps the field set and carries over
 * existing values. OnLoadLayout fetches the stored layout for the parent's object kind, sets the
 * parent's Layout and clears its IsLoading flag. OnSaveLayout writes the layout bytes back as
 * UTF-8 text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.CustomCategory;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel;

public class DynamicFieldsViewModel : BindableBase
{
    private DynamicField[] _fields;
    private Dictionary<int, object> _fieldValues;

    public DynamicField[] Fields { get => _fields; internal set => SetProperty(ref _fields, value, () => Fields); }

    public Dictionary<int, object> FieldValues { get => _fieldValues; internal set => SetProperty(ref _fieldValues, value, () => FieldValues); }
    public Func<IList<DynamicField>, DynamicField[]> ChangeDynamicFields;
    private readonly CustomCategoryLayoutViewModel _parent;

    public DynamicFieldsViewModel(Dictionary<DynamicField, object> fieldsAndValues, CustomCategoryLayoutViewModel parent)
    {
        _parent = parent;
        Fields = fieldsAndValues.Keys.ToArray();
        // Two fields sharing an I3D make ToDictionary throw ArgumentException here.
        FieldValues = fieldsAndValues.ToDictionary(f => f.Key.I3D, f => f.Value);
    }

    public Dictionary<DynamicField, object> GetFieldsAndValues()
    {
        // Every field in Fields needs an entry in FieldValues under its I3D, or the indexer throws
        // KeyNotFoundException.
        return Fields.ToDictionary(f => f, f => FieldValues[f.I3D]);
    }

    internal DynamicField[] ReplaceFieldsAndReturnTheOldOnes(DynamicField[] fields)
    {
        var oldFieldsAndValues = Fields.ToDictionary(f => f, f => FieldValues[f.I3D]);
        Fields = fields;
        // A field that is a key in the old set keeps its value; a new field gets its kind's
        // default, for example 0 for a number field or an empty string for a text field.
        FieldValues = fields.ToDictionary(f => f.I3D, f => (oldFieldsAndValues.TryGetValue(f, out var value) ? value : f.Kind.GetDefaultValue()));
        return oldFieldsAndValues.Keys.ToArray();
    }

    internal async Task OnSaveLayout(byte[] layout)
    {
        _parent.Layout.Value = Encoding.UTF8.GetString(layout);
        var result = await IoC.Get<IAssetManagementCustomCategoryService>().SaveOrUpdateAssetManagementCustomCategoryLayouts(new List<AssetManagementCustomCategoryLayoutDTO>() { _parent.Layout });
        // Replaces the parent's layout with the first saved item, or with null if the returned
        // list is empty.
        _parent.Layout = result.Data.FirstOrDefault();
    }

    internal async Task<byte[]> OnLoadLayout()
    {
        var result = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryLayoutsByFilter(new Bradefen.Interfaces.CustomCategory.Filter.AssetManagementCustomCategoryLayoutFilter
        {
            ObjectKinds = new List<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind>
            {
                _parent.ObjectKind
            }
        });

        // A null result, null Data or an empty list falls to the else branch, which starts a fresh
        // layout for the parent's object kind. Every path except a found layout returns empty
        // bytes, and every path clears IsLoading.
        if (result?.Data?.Count > 0)
        {
            var firstData = result?.Data?.FirstOrDefault();
            if (firstData == null)
            {
                _parent.IsLoading = false;
                return new byte[0];
            }

            _parent.Layout = firstData;
            _parent.IsLoading = false;
            return Encoding.UTF8.GetBytes(_parent.Layout.Value);
        }
        else
        {
            _parent.Layout = new AssetManagementCustomCategoryLayoutDTO()
            {
                ObjectKind = _parent.ObjectKind
            };
        }

        _parent.IsLoading = false;
        return new byte[0];
    }

    internal DynamicField[] OnChangeDynamicFields()
    {
        // Returns null when no callback is set.
        return ChangeDynamicFields?.Invoke(Fields.ToList());
    }
}
