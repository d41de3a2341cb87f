/*
 * Field kind that builds an editable, autocompleting combo box over a supplied list of AD users.
 * It shows each user's DisplayName but binds the field value to the DistinguishedName.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

public class ADUserCmboBoxFieldKind : DynamicFieldKind
{
    private readonly List<AssetManagementADUserDTO> _items;

    public ADUserCmboBoxFieldKind(List<AssetManagementADUserDTO> items)
    {
        _items = items;
    }

    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var element = new ComboBoxEdit();
        element.SetBinding(BaseEdit.EditValueProperty, new Binding(bindingBasePath)
        {
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        element.ItemsSource = _items;
        element.DisplayMember = nameof(AssetManagementADUserDTO.DisplayName);
        // The stored field value is therefore the distinguished-name string, not the user object.
        element.ValueMember = nameof(AssetManagementADUserDTO.DistinguishedName);
        element.AutoComplete = true;
        element.IsTextEditable = true;
        Interaction.GetBehaviors(element).Add(new ComboBoxEditBehavior());
        return element;
    }

    public override object GetDefaultValue()
    {
        // Null means no user is selected.
        return null;
    }
}
