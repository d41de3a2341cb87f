using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DocuBoard.WPF.Controls
{
    /// <summary>
    /// XAML hands the raw TypedFieldName attribute value to ReceiveTypeConverter instead of
    /// converting it; the value is resolved later in EndInit, once the service provider can be queried.
    /// </summary>
    [XamlSetTypeConverter("ReceiveTypeConverter")]
    [XamlSetMarkupExtension("ReceiveMarkupExtension")]
    public class CustomContextControlTest : Control, ISupportInitialize
    {
        public string TypedFieldName
        {
            get { return (string)GetValue(TypedFieldNameProperty); }
            set { SetValue(TypedFieldNameProperty, value); }
        }

        /// <summary>
        /// Declared after the instance property but static, so it is initialized before any
        /// instance exists.
        /// </summary>
        public static readonly DependencyProperty TypedFieldNameProperty = DependencyProperty.Register(beltetra.iid.CGC(), typeof(string), typeof(CustomContextControlTest), new PropertyMetadata(null));

        private ITypeDescriptorContext _serviceProvider = null;
        private object _unresolvedProperty = null;

        /// <summary>
        /// Only stores the raw TypedFieldName value and the service context; marking the event handled
        /// stops the default type conversion from running on it. Other members convert as usual.
        /// </summary>
        public static void ReceiveTypeConverter(object targetObject, XamlSetTypeConverterEventArgs eventArgs)
        {
            CustomContextControlTest myControl = targetObject as CustomContextControlTest;
            if (myControl != null && eventArgs.Member.Name == nameof(TypedFieldName))
            {
                myControl._unresolvedProperty = eventArgs.Value;
                myControl._serviceProvider = eventArgs.ServiceProvider;
                eventArgs.Handled = true;
            }
        }

        /// <summary>
        /// Runs after all attributes are set, so the stored value and context from
        /// ReceiveTypeConverter are both available here.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            if (_unresolvedProperty != null && _serviceProvider != null)
            {
                Object targetObject = _serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
                if (targetObject != null)
                {
                    string propertyName = _unresolvedProperty.ToString();
                    // The name is checked against the public properties of the provide-value
                    // target's runtime type; an unknown name leaves TypedFieldName unchanged, with
                    // no error.
                    System.Reflection.PropertyInfo pi = targetObject.GetType().GetProperty(propertyName);
                    if (pi != null)
                    {
                        TypedFieldName = propertyName;
                    }
                }
                // Both fields are cleared whether or not resolution succeeded, so a second EndInit
                // resolves nothing.
                _unresolvedProperty = null;
                _serviceProvider = null;
            }
            // The element's own EndInit marks it initialized and raises Initialized.
            base.EndInit();
        }
    }
}
