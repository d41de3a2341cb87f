using DevExpress.Mvvm;
using Bradefen.Controls.Properties;
using System;
using System.Runtime.CompilerServices;

namespace Bradefen.Controls.Entities
{
	/// <summary>
	/// Provides base class for ViewModels
	/// </summary>
	public abstract class ViewModelBase : BindableBase
	{
		/// <summary>
		/// Is thrown to close the corresponding window.
		/// </summary>
		public EventHandler<bool?> Close;

		/// <summary>
		/// Closes a window by invoking <see cref="Close"/> with given result.
		/// </summary>
		/// <param name="result">The result to returned on close</param>
		protected void CloseWindow(bool? result)
		{
			// Subscribers get the dialog-style result; with no subscriber nothing closes.
			Close?.Invoke(this, result);
		}

		/// <summary>
		/// Lets the caller name be filled in automatically, so property setters can call this
		/// without arguments.
		/// </summary>
		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			RaisePropertyChanged(propertyName);
		}
	}
}
