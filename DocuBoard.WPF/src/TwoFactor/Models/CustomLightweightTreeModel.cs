using System.Collections.ObjectModel;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.TwoFactor.Models;

/// <summary>
/// Model used for customers in the tree
/// </summary>
public class CustomLightweightTreeModel : PropertyChangedBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CustomLightweightTreeModel" /> class.
    /// </summary>
    /// <param name="customerI3D"></param>
    /// <param name="displayText"></param>
    public CustomLightweightTreeModel(int customerI3D, string displayText)
    {
        // Fields are set directly, so no change notification fires while the object is being
        // built.
        _customerI3D = customerI3D;
        _displayText = displayText;
        // Children starts as an empty collection, so bindings and callers can add to it without a
        // null check.
        Children = new ObservableCollection<CustomLightweightTreeModel>();
    }

    /// <summary>
    /// Customer internal id
    /// </summary>
    private int _customerI3D;
    public int CustomerI3D
    {
        get => _customerI3D;
        set => Set(ref _customerI3D, value);
    }

    /// <summary>
    /// Display text to show in the tree cell
    /// </summary>
    private string _displayText;
    public string DisplayText
    {
        get => _displayText;
        set => Set(ref _displayText, value);
    }

    /// <summary>
    /// All assigned sites
    /// </summary>
    private ObservableCollection<CustomLightweightTreeModel> _children;
    /// <summary>
    /// Replacing the whole collection raises a change notification; adding to or removing from the
    /// existing collection is signalled by the collection itself.
    /// </summary>
    public ObservableCollection<CustomLightweightTreeModel> Children
    {
        get => _children;
        set => Set(ref _children, value);
    }
}
