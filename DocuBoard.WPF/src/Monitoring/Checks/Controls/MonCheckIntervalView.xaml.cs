/*
 * Edits a check's interval inside a reusable control. Callers bind a MonCheck and a set of Show
 * flags, all false by default, to it, and its inner layout binds against the control itself. Each
 * value lives in a registered dependency property so it can be a binding target, and the CLR
 * wrappers also raise PropertyChanged. The control holds no other state and adds no validation or
 * change callbacks.
 */
using DocuBoard.DataObjects.Annotations;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Controls;

public partial class MonCheckIntervalView : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// Registered without change callbacks, so values set through bindings do not pass through the
    /// wrapper setters below.
    /// </summary>
    public static readonly DependencyProperty CheckProperty =
        DependencyProperty.Register(nameof(Check), typeof(MonCheck), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(default(MonCheck)));

    /// <summary>
    /// Every Show flag follows this pattern: a bool defaulting to false, so its option stays off
    /// unless the caller sets it.
    /// </summary>
    public static readonly DependencyProperty Show1MinProperty =
        DependencyProperty.Register(nameof(Show1Min), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty Show5MinsProperty =
        DependencyProperty.Register(nameof(Show5Mins), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty Show10MinsProperty
        = DependencyProperty.Register(nameof(Show10Mins), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty Show30MinsProperty
        = DependencyProperty.Register(nameof(Show30Mins), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty Show1HProperty =
        DependencyProperty.Register(nameof(Show1H), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty Show3HProperty =
        DependencyProperty.Register(nameof(Show3H), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty Show6HProperty =
        DependencyProperty.Register(nameof(Show6H), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty Show1DProperty =
        DependencyProperty.Register(nameof(Show1D), typeof(bool), typeof(MonCheckIntervalView),
            new FrameworkPropertyMetadata(false));


    public MonCheckIntervalView()
    {
        InitializeComponent();
        // DataContext is set on the inner layout rather than on the control, so the control's own
        // DataContext is still inherited from its parent. Bindings the caller sets on Check or the
        // Show flags therefore resolve against the parent's view model.
        MainLayoutControl.DataContext = this;
    }

    public MonCheck Check
    {
        get => (MonCheck)GetValue(CheckProperty);
        // PropertyChanged fires only when a value is set through this setter in code, because
        // WPF's binding engine writes with SetValue directly and skips it.
        set
        {
            SetValue(CheckProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show1Min
    {
        get => (bool)GetValue(Show1MinProperty);
        set
        {
            SetValue(Show1MinProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show5Mins
    {
        get => (bool)GetValue(Show5MinsProperty);
        set
        {
            SetValue(Show5MinsProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show10Mins
    {
        get => (bool)GetValue(Show10MinsProperty);
        set
        {
            SetValue(Show10MinsProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show30Mins
    {
        get => (bool)GetValue(Show30MinsProperty);
        set
        {
            SetValue(Show30MinsProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show1H
    {
        get => (bool)GetValue(Show1HProperty);
        set
        {
            SetValue(Show1HProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show3H
    {
        get => (bool)GetValue(Show3HProperty);
        set
        {
            SetValue(Show3HProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show6H
    {
        get => (bool)GetValue(Show6HProperty);
        set
        {
            SetValue(Show6HProperty, value);
            OnPropertyChanged();
        }
    }

    public bool Show1D
    {
        get => (bool)GetValue(Show1DProperty);
        set
        {
            SetValue(Show1DProperty, value);
            OnPropertyChanged();
        }
    }


    /// <summary>
    /// Raised by each wrapper setter, with the property name supplied by CallerMemberName.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
