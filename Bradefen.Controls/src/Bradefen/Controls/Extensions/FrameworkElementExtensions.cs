using DevExpress.Xpf.Core.Native;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Extensions for the <see cref="FrameworkElement">FrameworkElement</see> class.
	/// </summary>
	public static class FrameworkElementExtensions
	{
		/// <summary>
		/// tasks to set the focus on a control inside a user control
		/// </summary>
		/// <param name="frameworkElement">The parent FrameworkElement which contains the control you want to focus.</param>
		/// <param name="toFocusControlName">The xName of the control to focus</param>
		public static void TrySetFocus(this FrameworkElement frameworkElement, string toFocusControlName)
		{
			// The counter is shared by the local function and the async loop, capping the search
			// at 10 attempts about 100 ms apart.
			int counter = 0;
			bool FindControlAndSetFocus()
			{
				// Walks the whole visual tree below the element and focuses only the first element
				// whose Name matches.
				using (var enumerator = new VisualTreeEnumerator(frameworkElement))
				{
					while (enumerator.MoveNext())
						if (((enumerator.Current as FrameworkElement)?.Name == toFocusControlName))
						{
							(enumerator.Current as FrameworkElement)?.Focus();
							return true;
						}
				}

				return false;
			}

			// Runs at Render priority so the first attempt happens after pending layout; later
			// attempts cover templates that load late.
			frameworkElement.Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(async () =>
			{
				while (counter < 10)
				{
					if (FindControlAndSetFocus()) break;
					counter++;
					await Task.Delay(TimeSpan.FromMilliseconds(100));
				}
			}));
		}

		/// <summary>
		/// Executes the specified <see cref="Action"/> when the <see cref="FrameworkElement"/> is loaded
		/// </summary>
		/// <param name="frameworkElement">The <see cref="FrameworkElement"/> for which the <see cref="Action"/> should be executed.</param>
		/// <param name="action">The <see cref="Action"/> to execute.</param>
		public static void ExecuteWhenLoaded(this FrameworkElement frameworkElement, Action action)
		{
			if (frameworkElement.IsLoaded)
			{
				action.Invoke();
				return;
			}

			// Unsubscribes only after a successful run, so the action fires once even when Loaded
			// is raised again.
			void OnLoaded(object sender, EventArgs e)
			{
				if (((FrameworkElement)sender).IsLoaded)
				{
					action.Invoke();
					frameworkElement.Loaded -= OnLoaded;
				}
			}

			frameworkElement.Loaded += OnLoaded;
		}

		/// <summary>
		/// Sets the focus on the control with the given name and highlights it temporarily.
		/// </summary>
		public static void SetFocusAndHighlight(this FrameworkElement frameworkElement, string xNameOfTheControl)
		{
			// FindName looks in the element's name scope; the cast throws if the name belongs to
			// something that is not a FrameworkElement.
			var toFocus = (FrameworkElement) frameworkElement.FindName(xNameOfTheControl);
			// Hidden or collapsed controls cannot take focus, so they are neither focused nor
			// highlighted.
			if (toFocus == null || toFocus.Visibility != Visibility.Visible)
				return;
			//focus
			toFocus.Focus();
			Common.MissingFieldAdorner.AttachTemporaryTo(toFocus);
		}
	}
}
