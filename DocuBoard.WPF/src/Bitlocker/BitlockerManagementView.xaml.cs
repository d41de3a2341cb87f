/*
 * Code-behind for the BitLocker management control; it only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Bitlocker
{
	public partial class BitlockerManagementView : UserControl
	{
		public BitlockerManagementView()
		{
			InitializeComponent();
		}
	}
}
