// Stand-in for the ViewModelLocator of the outside WPF views library that the XAML names through the XML namespace
// http://cc-software.de/wpf/views (no registry serves it). With ViewModelLocator.AutoHookedUpViewModel="True" a view
// gets a new instance of its view model as DataContext: the class of the same name with "ViewModel" in place of the
// ending "View", in the view's assembly, made through its parameterless constructor.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://cc-software.de/wpf/views", "Wpf.Views")]

namespace Wpf.Views
{
    public static class ViewModelLocator
    {
        public static readonly DependencyProperty AutoHookedUpViewModelProperty =
            DependencyProperty.RegisterAttached("AutoHookedUpViewModel", typeof(bool), typeof(ViewModelLocator), new PropertyMetadata(false, OnAutoHookedUpViewModelChanged));

        public static bool GetAutoHookedUpViewModel(DependencyObject obj) => (bool)obj.GetValue(AutoHookedUpViewModelProperty);

        public static void SetAutoHookedUpViewModel(DependencyObject obj, bool value) => obj.SetValue(AutoHookedUpViewModelProperty, value);

        private static void OnAutoHookedUpViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is bool hookUp) || !hookUp || DesignerProperties.GetIsInDesignMode(d) || !(d is FrameworkElement view))
                return;

            var viewTypeName = view.GetType().FullName;
            if (viewTypeName == null || !viewTypeName.EndsWith("View", StringComparison.Ordinal))
                return;

            var viewModelType = view.GetType().Assembly.GetType(viewTypeName + "Model");
            if (viewModelType == null || viewModelType.GetConstructor(Type.EmptyTypes) == null)
                return;

            view.DataContext = Activator.CreateInstance(viewModelType);
        }
    }
}
