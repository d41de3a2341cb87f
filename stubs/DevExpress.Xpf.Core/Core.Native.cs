// Stand-in for DevExpress.Xpf.Core.Native (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): helpers that DocuBoard uses.

using System;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Xpf.Core.Native
{
    public class PropertyChangeNotifier
    {
        private readonly DependencyPropertyDescriptor descriptor;
        private readonly WeakReference source;
        public PropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
        {
        source = new WeakReference(propertySource);
        descriptor = DependencyPropertyDescriptor.FromProperty(property, propertySource.GetType());
        descriptor.AddValueChanged(propertySource, OnValueChanged);
        }
        public DependencyObject PropertySource { get { return source.Target as DependencyObject; } }
        public object Value { get { var target = PropertySource; return target == null ? null : descriptor.GetValue(target); } }
        public event EventHandler ValueChanged;
        private void OnValueChanged(object sender, EventArgs e)
        {
        var handler = ValueChanged;
        if (handler != null)
        handler(this, EventArgs.Empty);
        }
        public void Dispose()
        {
        var target = PropertySource;
        if (target != null)
        descriptor.RemoveValueChanged(target, OnValueChanged);
        }
    }
}
