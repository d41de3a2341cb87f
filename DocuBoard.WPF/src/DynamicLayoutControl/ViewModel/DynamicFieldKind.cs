/*
 * Abstract base for field kinds: each kind builds its own editor control bound under a given path
 * and supplies a default value. The static factory methods return new instances of the concrete
 * kinds, so callers pick a kind without naming its class.
 */
using Bradefen.Data.WebServices.Monitoring;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel
{
    public abstract class DynamicFieldKind
    {
        /// <summary>
        /// The layout control passes its own binding path plus the field's value slot, e.g. path
        /// "Vm" and I3D 7 give "Vm.Values[7]", and uses the returned element as the layout item's
        /// content.
        /// </summary>
        public abstract FrameworkElement CreateControl(string bindingBasePath);

        public abstract object GetDefaultValue();

        /// <summary>
        /// The layout control detects a changed kind only by comparing runtime types, so passing a
        /// different onlyInteger here still yields the same type.
        /// </summary>
        public static DynamicFieldKind Number(bool onlyInteger = false)
        {
            return new FieldKinds.NumberFieldKind(onlyInteger);
        }

        public static DynamicFieldKind Boolean(bool threeState = false)
        {
            return new FieldKinds.BooleanFieldKind(threeState);
        }

        public static DynamicFieldKind Text()
        {
            return new FieldKinds.TextFieldKind();
        }

        public static DynamicFieldKind Image()
        {
            return new FieldKinds.ImageFieldKind();
        }

        public static DynamicFieldKind ComboBox(string[] items, bool allowCustomInput = false)
        {
            return new FieldKinds.ComboBoxFieldKind(items, allowCustomInput);
        }

        public static DynamicFieldKind RadioGroup(string[] items)
        {
            return new FieldKinds.RadioGroupFieldKind(items);
        }

        public static DynamicFieldKind DateTime()
        {
            return new FieldKinds.DateTimeFieldKind();
        }

        public static DynamicFieldKind ADUsers(List<AssetManagementADUserDTO> items)
        {
            return new FieldKinds.ADUserCmboBoxFieldKind(items);
        }

        public static DynamicFieldKind Password()
        {
            return new FieldKinds.PasswordFieldKind();
        }
    }
}
