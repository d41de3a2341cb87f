/*
 * Base for panels in the password manager's docking layout, combining a Caliburn screen with the
 * DevExpress docking properties. It keeps the active, closed, pinned and preview state that the
 * dock manager binds to. Derived panels supply the target workspace name and the glyph shown on
 * their tab.
 */
using System.Diagnostics.CodeAnalysis;
using Caliburn.Micro;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Xpf.Docking;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.PasswordManager.DockPanelViewModels;

[SuppressMessage("ReSharper", "VirtualMemberNeverOverridden.Global")]
public abstract class BasePanelViewModel : Screen, IMVVMDockingProperties
{
    private bool _isActive;
    private bool _isClosed;

    /// <summary>
    /// WorkspaceName is read during base construction, before any derived constructor body runs.
    /// Overrides must therefore return a value that needs no derived fields, as the constant "Main"
    /// in the shown panels does. Only this overload sets the target name.
    /// </summary>
    protected BasePanelViewModel()
    {
        ((IMVVMDockingProperties)this).TargetName = WorkspaceName;
    }
    
    protected BasePanelViewModel(bool supportPinnedState)
    {
        ShowPinButton = supportPinnedState;
    }

    protected abstract string WorkspaceName { get; }

    public virtual bool IsPreview { get; set; }

    /// <summary>
    /// The attribute names OnPinnedChanged as the change callback, so pinning or unpinning a panel
    /// ends its preview state.
    /// </summary>
    [BindableProperty(OnPropertyChangedMethodName = nameof(OnPinnedChanged))]
    public virtual bool Pinned { get; set; }

    public virtual bool IsActive
    {
        get => _isActive;
        set
        {
            // Equal values return early, so no change notification is raised for them.
            if (value == _isActive)
            {
                return;
            }

            _isActive = value;
            NotifyOfPropertyChange(() => IsActive);
        }
    }

    public virtual bool IsClosed
    {
        get => _isClosed;
        set
        {
            if (value == _isClosed)
            {
                return;
            }

            _isClosed = value;
            NotifyOfPropertyChange(() => IsClosed);
        }
    }

    public virtual bool ShowPinButton { get; set; }

    string IMVVMDockingProperties.TargetName { get; set; }

    public abstract ImageSource Glyph { get; }

    /// <summary>
    /// Returns false unless a derived panel overrides it.
    /// </summary>
    public virtual bool Open()
    {
        return false;
    }
    
    protected void OnPinnedChanged()
    {
        if (IsPreview)
        {
            IsPreview = false;
        }
    }
}
