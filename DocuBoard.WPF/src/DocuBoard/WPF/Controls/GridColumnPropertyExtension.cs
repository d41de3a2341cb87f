/*
 * Markup extension that, when XAML asks for its value, checks that PropertyName names a public
 * property of the type passed to the constructor and then yields that same name as a string.
 */
using System;
using System.Reflection;
using System.Windows.Markup;

namespace DocuBoard.WPF.Controls
{
    public class GridColumnPropertyExtension : MarkupExtension
    {
        public string PropertyName { get; set; }

        public GridColumnPropertyExtension() : this(null)
        {
        }

        public GridColumnPropertyExtension(Type targetType)
        {
            _targetType = targetType;
        }

        
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (String.IsNullOrEmpty(PropertyName))
                return null;
            // With the parameterless constructor _targetType is null, so the lookup yields null
            // and any non-empty name throws.
            PropertyInfo propertyInfo = _targetType?.GetProperty(PropertyName);
            if (propertyInfo == null)
                throw new ArgumentException(beltetra.iid.CGc() + PropertyName + beltetra.iid.CGD() + _targetType?.Name);

            return PropertyName;
        }

        private readonly Type _targetType;
    }
}
