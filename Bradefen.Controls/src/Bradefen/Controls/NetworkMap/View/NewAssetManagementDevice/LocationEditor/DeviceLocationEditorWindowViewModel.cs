/*
 * View model for a small location editor dialog that holds a template type and a name entered by
 * the user. Its two commands do no work themselves: they only ask the owning window to close,
 * reporting confirmation or cancellation through RequestClose.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice.LocationEditor;

public class DeviceLocationEditorWindowViewModel : BindableBase
{
    public DeviceLocationEditorWindowViewModel(TemplateTypes type)
    {
        TemplateType = type;
        // OK sends true and Cancel false; with no subscriber attached, both commands do nothing.
        // Neither command checks Name.
        OkCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
        CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
    }

    private TemplateTypes _templateType;
    public TemplateTypes TemplateType
    {
        get => _templateType;
        set => SetProperty(ref _templateType, value, () => TemplateType);
    }

    private string _name;
    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value, () => Name);
    }

    public event EventHandler<bool?> RequestClose;
    public DelegateCommand OkCommand { get; }
    public DelegateCommand CancelCommand { get; }
}
