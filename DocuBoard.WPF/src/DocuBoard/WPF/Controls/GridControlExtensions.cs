/*
 * Defines an attached TargetType property that stores a Type on any DependencyObject; the static
 * Set/Get pair is the accessor shape XAML uses to read and write an attached property.
 */
using System;
using System.Windows;

namespace DocuBoard.WPF.Controls
{
    public static class GridControlExtensions
    {
        public static void SetTargetType(DependencyObject element, Type value)
        {
            element.SetValue(TargetTypeProperty, value);
        }

        public static Type GetTargetType(DependencyObject element)
        {
            return (Type)element.GetValue(TargetTypeProperty);
        }

        public static readonly DependencyProperty TargetTypeProperty = DependencyProperty.RegisterAttached(beltetra.iid.CGd(), typeof(Type), typeof(GridControlExtensions), 
        new PropertyMetadata(null));
    }
}
