/*
 * Code-behind that only loads the customer statistics control's XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.CustomerStatistics
{
	/// <summary>
	/// Interaction logic for CustomerStatisticsView.xaml
	/// </summary>
	public partial class CustomerStatisticsView : UserControl
	{
		public CustomerStatisticsView()
		{
			InitializeComponent();
		}
	}
}
