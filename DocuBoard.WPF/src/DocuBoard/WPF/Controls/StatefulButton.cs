/*
 * Button that switches its Content and Command according to the value of CompareProperty. Each
 * ButtonState in StateOptions holds a CompareValue plus the content and command to apply. When
 * CompareProperty changes, the options are scanned in order and the first whose CompareValue
 * equals the new value is applied. The button's DataContext is copied into the options so their
 * bindings resolve against it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DocuBoard.Common;
using DocuBoard.WPF.Implementations;

namespace DocuBoard.WPF.Controls
{
    public class StatefulButton : Button
    {
        public static readonly DependencyProperty ComparePropertyProperty;
        public static readonly DependencyProperty StateOptionsProperty;

        public object CompareProperty
        {
            get { return GetValue(ComparePropertyProperty); }
            set { SetValue(ComparePropertyProperty, value); }
        }

        public ButtonStateCollection StateOptions
        {
            get { return (ButtonStateCollection)GetValue(StateOptionsProperty); }
            set { SetValue(StateOptionsProperty,value); }
        }

        static StatefulButton()
        {
            Type ownerType = typeof(StatefulButton);
            ComparePropertyProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGf(), new FrameworkPropertyMetadata(CompareObjectChanged));
            StateOptionsProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGG(), null);
        }

        public StatefulButton()
        {
            // Set per instance, so each button owns its list of options.
            StateOptions = new ButtonStateCollection();
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// The options are only held in a collection, so each one receives the new DataContext
        /// here; options added later get it only on the next change.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            foreach (var stateOption in StateOptions)
            {
                stateOption.DataContext = e.NewValue;
            }

        }

        private static void CompareObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StatefulButton button = d as StatefulButton;
            button?.Notify_NewComparePropertyValue(e.OldValue, e.NewValue);
        }

        private void Notify_NewComparePropertyValue(object oldValue, object newValue)
        {
            // The check compares references, so equal boxed values still pass; a null new value
            // leaves Content and Command as they are.
            if (oldValue == newValue || newValue == null) return;
            Type type = newValue.GetType();
            foreach (var stateOption in StateOptions)
            {
                var tempVal = stateOption.CompareValue;

                // Options without a CompareValue never match.
                if(tempVal == null) continue;
                try
                {
                    // CompareValue is first converted to the new value's type: for an enum type a
                    // string is parsed by member name, otherwise Convert.ChangeType is used. For
                    // example, a new value of 3 (int) and a CompareValue of "3" give 3, which
                    // matches.
                    object val = type.IsEnum && tempVal is string
                        ? Enum.Parse(type, (string)tempVal)
                        : Convert.ChangeType(tempVal, type);

                    if (!Equals(newValue, val)) continue;
                    // The first match wins and returns; if nothing matches, Content and Command
                    // keep their previous values.
                    Content = stateOption.ContentOption;
                    Command = stateOption.CommandOption;
                    return;
                }
                catch
                {
                    // If conversion throws, as with "abc" into int, the raw CompareValue is
                    // compared with the new value instead.
                    if (!Equals(newValue, tempVal)) continue;
                    Content = stateOption.ContentOption;
                    Command = stateOption.CommandOption;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Observable list of ButtonState options that XAML can fill inside
    /// StatefulButton.StateOptions.
    /// </summary>
    public class ButtonStateCollection : ObservableCollection<ButtonState>
    {
    }

    /// <summary>
    /// One option for StatefulButton: a value to compare against, plus the content and command to
    /// apply on a match. It derives from FrameworkElement, so it has a DataContext for its
    /// bindings.
    /// </summary>
    public class ButtonState : FrameworkElement
    {
        public static readonly DependencyProperty CompareValueProperty;
        public static readonly DependencyProperty CommandOptionProperty;
        public static readonly DependencyProperty ContentOptionProperty;

        public System.Windows.Input.ICommand CommandOption
        {
            get { return (System.Windows.Input.ICommand)GetValue(CommandOptionProperty); }
            set { SetValue(CommandOptionProperty,value); }
        }

        
        public object CompareValue
        {
            get { return GetValue(CompareValueProperty); }
            set { SetValue(CompareValueProperty,value); }
        }

        public object ContentOption
        {
            get { return GetValue(ContentOptionProperty); }
            set { SetValue(ContentOptionProperty,value); }
        }

        static ButtonState()
        {
            Type ownerType = typeof(ButtonState);
            CommandOptionProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGg(), null);
            ContentOptionProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGH(), null);
            CompareValueProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGh(), null);
        }
    }
}
