/*
 * Base model that tracks unsaved edits to the properties marked with ChangeObservationAttribute.
 * SetUnchanged records a baseline for each marked property and subscribes to the model's own
 * PropertyChanged. Each later change is compared with its baseline by serializing both to JSON,
 * and the names of properties that differ are kept in a list. Collection properties are also
 * watched for added items and for changes inside contained RiverModel items. ResetChanges writes
 * the baselines back and then records new ones. Tracking starts only after the first SetUnchanged
 * call.
 */
using AutoMapper;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.BL.Extensions;
using Newtonsoft.Json;
using GarteRex.Common.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Utilities;

public class RiverModel : PropertyChangedBase
{
    private bool _hasChanges;

    /// <summary>
    ///     Dictionary of the initial value of all tracked properties
    /// </summary>
    private Dictionary<string, object> _oldValues;

    /// <summary>
    ///     List of the changed properties since the last time <see cref="SetUnchanged" /> was called
    /// </summary>
    private List<string> _changedProperties;

    /// <summary>
    /// While I3D is 0, SetUnchanged and ValidateChanges leave HasChanges true.
    /// </summary>
    public int I3D
    {
        get => _i3d;
        set => Set(ref _i3d, value);
    }
    private int _i3d;

    /// <summary>
    ///     True if there are changes that are not persisted
    /// </summary>
    public bool HasChanges
    {
        get => _hasChanges;
        set => Set(ref _hasChanges, value);
    }

    /// <summary>
    /// A new model starts with HasChanges true; its baseline dictionary and change list stay null
    /// until SetUnchanged runs.
    /// </summary>
    public RiverModel()
    {
        HasChanges = true;
    }

    /// <summary>
    ///     Sets the field and raises the change of the property the expression names (() => Property)
    /// </summary>
    protected bool Set<T>(ref T field, T value, System.Linq.Expressions.Expression<System.Func<T>> property)
    {
        // The expression body must be a plain member access such as () => Name; any other shape
        // fails the cast.
        return Set(ref field, value, ((System.Linq.Expressions.MemberExpression)property.Body).Member.Name);
    }

    /// <summary>
    /// Takes the tracking state as given but does not subscribe the change handler, so changes are
    /// detected only after SetUnchanged has been called.
    /// </summary>
    public RiverModel(bool hasChanges, Dictionary<string, object> oldValues, List<string> changedProperties)
    {
        _hasChanges = hasChanges;
        _oldValues = oldValues;
        _changedProperties = changedProperties;
    }

    /// <summary>
    ///     Call this to indicate that all changes have been persisted
    /// </summary>
    public void SetUnchanged()
    {
        // reset PropertyChanged event handler for the observed properties
        PropertyChanged -= OnPropertyChanged;

        // Removing the handler above and adding it again at the end keeps exactly one
        // subscription, however often this method runs.
        _oldValues = new Dictionary<string, object>();
        _changedProperties = new List<string>();

        // update initial values of the observed properties
        foreach (var property in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(ChangeObservationAttribute), false)))
        {
            // For collection properties, added items and edits inside contained RiverModel items
            // are routed to ValidateChanges under the collection's property name; the value must
            // be non-null and implement INotifyCollectionChanged.
            if (((ChangeObservationAttribute)property.GetCustomAttribute(typeof(ChangeObservationAttribute))).ObservationType == ChangeObservationType.Collection)
            {
                var collectionProp = (INotifyCollectionChanged)property.GetValue(this);

                collectionProp.CollectionChanged += (a, e) =>
                {
                    ValidateChanges(property.Name);

                    // NewItems is null for removals and resets; only newly added RiverModel items
                    // get their own change subscription here.
                    foreach (var newItem in e.NewItems.EmptyIfNull())
                    {
                        if (newItem is RiverModel riverModelItem)
                        {
                            riverModelItem.PropertyChanged += (_, __) => { ValidateChanges(property.Name); };
                        }
                    }
                };

                var collection = (IEnumerable)property.GetValue(this);

                // must be manually validated because the RiverModel items do not notify the parent model of their change
                foreach (var item in collection)
                {
                    if (item is RiverModel riverModelItem)
                    {
                        riverModelItem.PropertyChanged += (_, __) => { ValidateChanges(property.Name); };
                    }
                }
            }

            // The DeepCopy result becomes the baseline that ValidateChanges compares against and
            // ResetChanges restores.
            _oldValues.Add(property.Name, property.GetValue(this, null).DeepCopy());
        }

        // detect changes of the observed properties
        PropertyChanged += OnPropertyChanged;
        // After a fresh baseline, HasChanges is true only while I3D is 0.
        HasChanges = I3D == 0;
    }

    /// <summary>
    ///     Reverts all changes made to the model and calls <see cref="SetUnchanged" /> afterwards
    /// </summary>
    public void ResetChanges()
    {
        // reset PropertyChanged event handler for the observed properties
        PropertyChanged -= OnPropertyChanged;

        foreach (var property in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(ChangeObservationAttribute), false)))
        {
            // Each marked property gets its baseline object back; the handler was removed first so
            // these assignments are not recorded as changes, and SetUnchanged then records the
            // restored values as the new baseline.
            property.SetValue(this, _oldValues[property.Name]);
        }

        SetUnchanged();
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Looked up by name on the runtime type; unknown names and unmarked properties, including
        // HasChanges and I3D, are ignored.
        var property = GetType().GetProperty(e.PropertyName);

        // check if the changed property is observed
        if (property is null || property.GetCustomAttribute(typeof(ChangeObservationAttribute)) is null)
        {
            return;
        }

        ValidateChanges(e.PropertyName);
    }

    /// <summary>Validates if the change of a certain property is an actual change</summary>
    /// <param name="propertyName">Name of the property that was changed</param>
    private void ValidateChanges(string propertyName)
    {
        // Comparison is by JSON text, so distinct objects with the same serialized content count
        // as equal. For example, a baseline of "A" and a new value of "B" adds the name, and
        // setting "A" again removes it.
        var newSerializedValue = JsonConvert.SerializeObject(GetType().GetProperty(propertyName).GetValue(this, null));
        var oldSerializedValue = JsonConvert.SerializeObject(_oldValues[propertyName]);
        
        // check if the new value is equal to the old one
        bool IsChanged = !oldSerializedValue.Equals(newSerializedValue);

        // remove the property from the changed properties list if it is not changed
        if (_changedProperties.Contains(propertyName) && !IsChanged)
        {
            _changedProperties.Remove(propertyName);
        }
        else if (!_changedProperties.Contains(propertyName) & IsChanged)
        {
            // add the property to the changed properties list
            _changedProperties.Add(propertyName);
        }

        // Here HasChanges only moves from false to true: once it is true it stays true until
        // SetUnchanged, even if every property is set back. While it is false, it becomes true if
        // any property differs or I3D is 0.
        if (HasChanges)
        {
            return;
        }

        // HasChanges is false and needs to be updated
        HasChanges = _changedProperties.Any() || I3D == 0;
    }
}
