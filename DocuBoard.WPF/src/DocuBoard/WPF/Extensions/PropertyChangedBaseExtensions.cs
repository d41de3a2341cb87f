using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Caliburn.Micro;

namespace DocuBoard.WPF.Extensions
{
    public static class PropertyChangedBaseExtensions
    {
        /// <summary>
        /// Sets the field and, when the value changed, raises the change of the property the
        /// expression names (vm => vm.Property).
        /// </summary>
        public static bool Set<TViewModel, TValue>(this TViewModel viewModel, ref TValue field, TValue value, Expression<Func<TViewModel, TValue>> property)
            where TViewModel : PropertyChangedBase
        {
            if (EqualityComparer<TValue>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            viewModel.NotifyOfPropertyChange(((MemberExpression)property.Body).Member.Name);
            return true;
        }
    }
}
