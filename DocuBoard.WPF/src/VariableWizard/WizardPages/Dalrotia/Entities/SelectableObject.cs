/*
 * Wraps a value of any type with a Selected flag for binding, for example a checkbox beside each
 * list item. Both properties raise PropertyChanged on every assignment.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DocuBoard.WPF.Annotations;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Dalrotia.Entities;

public class SelectableObject<T> : INotifyPropertyChanged
{
    private bool _selected;
    private T _data;

    public SelectableObject()
    {
    }

    public SelectableObject(T data)
    {
        Data = data;
    }

    public bool Selected
    {
        get => _selected;
        set
        {
            // No equality check, so PropertyChanged fires even when the value is unchanged.
            _selected = value;
            OnPropertyChanged();
        }
    }

    public T Data
    {
        get => _data;
        set
        {
            _data = value;
            OnPropertyChanged();
        }
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // CallerMemberName fills in the name of the calling property setter.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
}
