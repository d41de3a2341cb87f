using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Bradefen.Core.Mvvm {
	/// <summary>
	/// Keeps property values in a store by name and raises PropertyChanged when a value changes.
	/// </summary>
	public abstract class BradefenBindableBase : INotifyPropertyChanged {
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public event PropertyChangedEventHandler PropertyChanged;

		protected T GetProperty<T>(Expression<Func<T>> expression) {
			return _values.TryGetValue(GetPropertyName(expression), out object value) ? (T)value : default(T);
		}

		protected bool SetProperty<T>(T value, [CallerMemberName] string propertyName = null) {
			if (_values.TryGetValue(propertyName, out object oldValue) && EqualityComparer<T>.Default.Equals((T)oldValue, value)) {
				return false;
			}
			_values[propertyName] = value;
			RaisePropertyChanged(propertyName);
			return true;
		}

		protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		static string GetPropertyName<T>(Expression<Func<T>> expression) {
			return ((MemberExpression)expression.Body).Member.Name;
		}
	}
}
