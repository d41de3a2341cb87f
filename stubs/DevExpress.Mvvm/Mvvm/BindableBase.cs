// Stand-in for DevExpress.Mvvm.BindableBase (DevExpress MVVM v22.1): property storage and PropertyChanged raising
// through the SetProperty/SetValue/GetProperty/GetValue/RaisePropertyChanged forms the code calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace DevExpress.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        private Dictionary<string, object> _propertyBag;

        public event PropertyChangedEventHandler PropertyChanged;

        private Dictionary<string, object> PropertyBag => _propertyBag ?? (_propertyBag = new Dictionary<string, object>());

        /// <summary>The name of the property that the expression reads (() => Name gives "Name").</summary>
        internal static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            return GetPropertyNameFast(expression);
        }

        internal static string GetPropertyNameFast(LambdaExpression expression)
        {
            var body = expression.Body;
            if (body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert)
                body = unary.Operand;

            if (body is MemberExpression member)
                return member.Member.Name;

            throw new ArgumentException("The expression must read a property: () => Property.", nameof(expression));
        }

        protected T GetProperty<T>(Expression<Func<T>> expression)
        {
            return GetValueCore<T>(GetPropertyName(expression));
        }

        protected T GetValue<T>([CallerMemberName] string propertyName = null)
        {
            return GetValueCore<T>(propertyName);
        }

        private T GetValueCore<T>(string propertyName)
        {
            return PropertyBag.TryGetValue(propertyName, out var value) && value is T typed ? typed : default;
        }

        protected bool SetProperty<T>(Expression<Func<T>> expression, T value)
        {
            return SetValueCore(value, GetPropertyName(expression), null);
        }

        protected bool SetProperty<T>(Expression<Func<T>> expression, T value, Action changedCallback)
        {
            return SetValueCore(value, GetPropertyName(expression), changedCallback);
        }

        protected bool SetProperty<T>(Expression<Func<T>> expression, T value, Action<T> changedCallback)
        {
            var oldValue = GetValueCore<T>(GetPropertyName(expression));
            return SetValueCore(value, GetPropertyName(expression), () => changedCallback?.Invoke(oldValue));
        }

        protected bool SetValue<T>(T value, [CallerMemberName] string propertyName = null)
        {
            return SetValueCore(value, propertyName, null);
        }

        protected bool SetValue<T>(T value, Action changedCallback, [CallerMemberName] string propertyName = null)
        {
            return SetValueCore(value, propertyName, changedCallback);
        }

        protected bool SetValue<T>(T value, Action<T> changedCallback, [CallerMemberName] string propertyName = null)
        {
            var oldValue = GetValueCore<T>(propertyName);
            return SetValueCore(value, propertyName, () => changedCallback?.Invoke(oldValue));
        }

        protected bool SetValue<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref storage, value, propertyName, null);
        }

        protected bool SetValue<T>(ref T storage, T value, Action changedCallback, [CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref storage, value, propertyName, changedCallback);
        }

        private bool SetValueCore<T>(T value, string propertyName, Action changedCallback)
        {
            var bag = PropertyBag;
            if (bag.TryGetValue(propertyName, out var oldValue) && EqualityComparer<T>.Default.Equals((T)oldValue, value))
                return false;
            if (!bag.ContainsKey(propertyName) && EqualityComparer<T>.Default.Equals(default, value))
                return false;

            bag[propertyName] = value;
            RaisePropertyChanged(propertyName);
            changedCallback?.Invoke();
            return true;
        }

        protected bool SetProperty<T>(ref T storage, T value, Expression<Func<T>> expression)
        {
            return SetProperty(ref storage, value, GetPropertyName(expression), null);
        }

        protected bool SetProperty<T>(ref T storage, T value, Expression<Func<T>> expression, Action changedCallback)
        {
            return SetProperty(ref storage, value, GetPropertyName(expression), changedCallback);
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref storage, value, propertyName, null);
        }

        protected bool SetProperty<T>(ref T storage, T value, string propertyName, Action changedCallback)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            changedCallback?.Invoke();
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> expression)
        {
            RaisePropertyChanged(GetPropertyName(expression));
        }

        protected void RaisePropertiesChanged(params string[] propertyNames)
        {
            if (propertyNames == null || propertyNames.Length == 0)
            {
                RaisePropertyChanged(string.Empty);
                return;
            }

            foreach (var propertyName in propertyNames)
                RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertiesChanged<T1, T2>(Expression<Func<T1>> expression1, Expression<Func<T2>> expression2)
        {
            RaisePropertyChanged(expression1);
            RaisePropertyChanged(expression2);
        }

        protected void RaisePropertiesChanged<T1, T2, T3>(Expression<Func<T1>> expression1, Expression<Func<T2>> expression2, Expression<Func<T3>> expression3)
        {
            RaisePropertyChanged(expression1);
            RaisePropertyChanged(expression2);
            RaisePropertyChanged(expression3);
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }
    }
}
