/*
 * Code-behind for the IP information user control, which only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview
{
	/// <summary>
	/// Interaktionslogik für IpInformationView.xaml
	/// </summary>
	public partial class IpInformationView : UserControl
	{
		/// <summary>
		/// Erstellt eine neue Instanz der Klasse <see cref="IpInformationView" />.
		/// </summary>
		public IpInformationView()
		{
			// Builds the element tree declared in the matching XAML file.
			InitializeComponent();
		}
	}
}
