using System;
using System.Globalization;
using System.Windows.Markup;

namespace Bradefen.Controls.Extensions.MarkupExtensions
{
	/// <summary>
	/// Used for localization of non-formatted currency, numbers and dates in Xaml.
	/// </summary>
	public class DefaultCountryCultureInfo : MarkupExtension
	{
		/// <summary>
		/// Returns the current UI Culture of the user.
		/// </summary>
		/// <param name="serviceProvider">The Service-Provider</param>
		/// <returns>The current UI Culture</returns>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			// Returns the UI culture, not CurrentCulture, so formatting follows the display
			// language.
			return CultureInfo.CurrentUICulture;
		}
	}
}
