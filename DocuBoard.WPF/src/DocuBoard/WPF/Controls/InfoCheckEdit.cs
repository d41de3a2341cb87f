/*
 * Lookless control that exposes a checked flag, a text for the check box and an extra info object
 * as dependency properties, so a template and bindings can read and set them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DocuBoard.WPF.Controls
{
    public class InfoCheckEdit : Control
    {
        public static readonly DependencyProperty IsCheckedProperty;
        public static readonly DependencyProperty CheckBoxTextProperty;
        public static readonly DependencyProperty InfoContentProperty;

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty,value); }
        }

        public string CheckBoxText
        {
            get { return (string)GetValue(CheckBoxTextProperty); }
            set { SetValue(CheckBoxTextProperty,value);}
        }



        public object InfoContent
        {
            get { return GetValue(InfoContentProperty); }
            set { SetValue(InfoContentProperty, value); }
        }

        static InfoCheckEdit()
        {
            // Makes the default style lookup use InfoCheckEdit as its key, so a style keyed by
            // that type supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InfoCheckEdit),
                new FrameworkPropertyMetadata(typeof(InfoCheckEdit)));

            // All three properties are registered in this static constructor, so the readonly
            // fields are set before any instance exists.
            IsCheckedProperty = DependencyPropertyUtil.RegisterFor(typeof(InfoCheckEdit), beltetra.iid.DM(), null);
            CheckBoxTextProperty = DependencyPropertyUtil.RegisterFor(typeof(InfoCheckEdit), beltetra.iid.CGE(), null);
            InfoContentProperty = DependencyPropertyUtil.RegisterFor(typeof(InfoCheckEdit), beltetra.iid.CGe(), null);
        }


    }
}
