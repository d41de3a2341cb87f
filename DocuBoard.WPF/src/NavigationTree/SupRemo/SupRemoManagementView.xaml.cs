/*
 * Code-behind for the SupRemo management view; the constructor only loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.SupRemo
{
	/// <summary>
	/// Interaction logic for SupRemoManagementView.xaml
	/// </summary>
	public partial class SupRemoManagementView : UserControl
	{
		public SupRemoManagementView()
		{
			InitializeComponent();
		}
	}
}
