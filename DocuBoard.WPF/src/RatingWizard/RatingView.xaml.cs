/*
 * Code-behind for a single rating page of the wizard; it only loads the XAML layout.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace DocuBoard.WPF.Views.RatingWizard
{
	/// <summary>
	/// Interaktionslogik für RatingView.xaml
	/// </summary>
	public partial class RatingView
	{
		public RatingView()
		{
			InitializeComponent();
		}
	}
}
