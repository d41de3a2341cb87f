/*
 * Code-behind for the compliance device page, where a select-all check box sets or clears
 * IsChecked on every entry of the view model's Devices list.
 */
#region Using Directives

using DocuBoard.BL.VariableWizard.WizardData.Compliance;
using DevExpress.Xpf.Grid;
using Zenvirix.MVVM.Util.Util;
using System.Windows;
using DevExpress.Xpf.Editors;

#endregion

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Compliance
{
	/// <summary>
	///     Interaction logic for ComplianceMachineView.xaml
	/// </summary>
	public partial class ComplianceMachineView
	{
		//-----------------------------------------------
		#region Properties

		public ComplianceMachineViewModel? ViewModel => DataContext as ComplianceMachineViewModel;

		#endregion

		public ComplianceMachineView()
		{
			InitializeComponent();
		}

		//---------------------------------------------
		#region Methods and Event-Handler

		private void CheckEdit_Checked(object sender, RoutedEventArgs e)
		{
			// Marks every listed device as checked; the view model handles each item's
			// PropertyChanged and rebuilds the selected-devices list from IsChecked.
			foreach (var device in ViewModel.Devices) device.IsChecked = true;
		}

		private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
		{
			// Unchecked counterpart of the loop above, clearing IsChecked on every device in the
			// list.
			foreach (var device in ViewModel.Devices) device.IsChecked = false;
		}

		#endregion
	}
}
