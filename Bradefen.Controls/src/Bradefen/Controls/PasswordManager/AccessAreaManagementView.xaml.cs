/*
 * Code-behind for a WPF control that edits access-area categories, their custom properties and a
 * grid of external applications. Each time the DataContext changes it subscribes to the view
 * model's category- and property-creation events, and on each event it focuses the name editor of
 * the newly selected item. The other handlers act on grid and list editors: a file dialog fills an
 * application's path cell, images are stored as PNG bytes, a double-clicked property is added to
 * an application's command line, and two preset property names set a data type.
 */
namespace Bradefen.Controls.PasswordManager {
	using ViewModels;
	using Bradefen.Controls.Extensions;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.UI;
	using DevExpress.Xpf.Editors;
	using DevExpress.Xpf.Grid;
	using DevExpress.Xpf.Navigation;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media.Imaging;
	using ViewModels;

	public partial class AccessAreaManagementView : UserControl {

		#region Properties

		/// <summary>
		/// Re-evaluated on every access, so it is null whenever the DataContext is not this view
		/// model type, and each handler sees the current DataContext.
		/// </summary>
		private AccessAreaManagementViewModel _accessAreaManagementViewModel => DataContext as AccessAreaManagementViewModel;

		#endregion

		#region DependencyProperties

		public static readonly DependencyProperty IsRibbonVisibleDependencyProperty = DependencyProperty.Register(nameof(IsRibbonVisible), typeof(bool), typeof(AccessAreaManagementView), new PropertyMetadata(false));

		public bool IsRibbonVisible {
			get => (bool)GetValue(IsRibbonVisibleDependencyProperty);
			set => SetValue(IsRibbonVisibleDependencyProperty, value);
		}

		public static readonly DependencyProperty ShowLicenseWarningDependencyProperty = DependencyProperty.Register(nameof(ShowLicenseWarning), typeof(bool), typeof(AccessAreaManagementView), new PropertyMetadata(false));

		public bool ShowLicenseWarning {
			get => (bool)GetValue(ShowLicenseWarningDependencyProperty);
			set => SetValue(ShowLicenseWarningDependencyProperty, value);
		}

		#endregion

		public AccessAreaManagementView() {
			InitializeComponent();
		}

		private void AccessAreaManagementView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs) {
			if(_accessAreaManagementViewModel is null) {
				return;
			}
			// Removing the handlers first keeps a view model that is assigned again from receiving
			// each handler twice.
			_accessAreaManagementViewModel.NewCategoryCreated -= _accessAreaManagementViewModel_NewCategoryCreated;
			_accessAreaManagementViewModel.NewPropertyCreated -= _accessAreaManagementViewModel_NewPropertyCreated;

			_accessAreaManagementViewModel.NewCategoryCreated += _accessAreaManagementViewModel_NewCategoryCreated;
			_accessAreaManagementViewModel.NewPropertyCreated += _accessAreaManagementViewModel_NewPropertyCreated;
		}

		private void SelectApplicationPathButtonEditSettings_OnDefaultButtonClick(object sender, RoutedEventArgs routedEventArgs) {
			if(!(sender is DependencyObject dependencyObject)) {
				return;
			}

			// The handle is looked up from the clicked editor button, so the path goes to that
			// button's row and not necessarily to the focused row; the handle is invalid when the
			// button sits outside a data row.
			var rowHandle = ExternalApplicationsTableView.GetRowHandleByTreeElement(dependencyObject);
			if(!ExternalApplicationsTableView.Grid.IsValidRowHandle(rowHandle)) {
				return;
			}

			var openFileDialogService = new OpenFileDialogService
			{
				CheckFileExists = true,
				Filter = @"Anwendung (*.exe)|*.exe|All files (*.*)|*.*"
			};

			// A cancelled dialog returns false and leaves the cell unchanged.
			if(!openFileDialogService.ShowDialog()) {
				return;
			}
			ExternalApplicationsTableView.Grid.SetCellValue(rowHandle, PathGridColumn.FieldName, openFileDialogService.GetFullFileName());
			ExternalApplicationsTableView.CancelRowEdit();
		}

		private void ExternalApplicationImageEditSettings_OnConvertEditValue(DependencyObject sender, ConvertEditValueEventArgs convertEditValueEventArgs) {
			if(convertEditValueEventArgs.ImageSource is not BitmapSource imageSource) {
				// A missing or non-bitmap image is stored as an empty byte array, not null.
				convertEditValueEventArgs.EditValue = new byte[0];
			} else {
				convertEditValueEventArgs.EditValue = imageSource.ToPngByteArray();
			}
			// Marking the event handled makes the editor keep the byte array set here as its
			// value.
			convertEditValueEventArgs.Handled = true;
		}

		private void PropertiesListBoxEdit_MouseDoubleClick(object sender, MouseButtonEventArgs mouseButtonEventArgs) {
			var listBoxEdit = (ListBoxEdit)sender;

			if(listBoxEdit.SelectedItem is not CustomPropertyViewModel propertyViewModel) {
				return;
			}

			if(ExternalApplicationsGridControl.GetFocusedRow() is not ExternalApplicationViewModel externalApplication) {
				return;
			}

			// The property name is wrapped in @@ markers, so a property named Login turns "-u "
			// into "-u @@Login@@"; if the parameters are null, C# string concatenation gives just
			// "@@Login@@".
			externalApplication.CommandLineParameters += "@@" + propertyViewModel.Name + "@@";
		}

		private void AccessAreaPropertyNameComboBoxEdit_EditValueChanged(object sender, EditValueChangedEventArgs editValueChangedEventArgs) {
			var propertyViewModel = (CustomPropertyViewModel)((ComboBoxEdit)sender).DataContext;

			// Read-only properties keep their type and sealable flag.
			if(propertyViewModel is null || propertyViewModel.IsReadOnly) {
				return;
			}

			// Only these two exact names change anything; any other name leaves the data type as
			// it was.
			switch(propertyViewModel.Name) {
			case @"Benutzername":
				propertyViewModel.CustomizationDataType = Bradefen.Interfaces.Administration.Customization.CustomizationDataTypes.TEXT_SINGLELINE;
				break;
			case @"Passwort":
				propertyViewModel.CustomizationDataType = Bradefen.Interfaces.Administration.Customization.CustomizationDataTypes.PASSWORD;
				propertyViewModel.Sealable = true;
				break;
			}
		}

		private void _accessAreaManagementViewModel_NewCategoryCreated(object sender, System.EventArgs eventArgs) {
			// This depends on the view model having already made the new category its selected
			// item before it raises the event.
			var customCategoryViewModel = _accessAreaManagementViewModel.SelectedCategory;
			// The container is null if the tile has not been generated yet, and then no focus is
			// set.
			var tileBarItem = AccessAreasTileBar.ItemContainerGenerator.ContainerFromItem(customCategoryViewModel) as TileBarItem;
			tileBarItem?.TrySetFocus(@"AccessAreaNameTextEdit");
		}

		private void _accessAreaManagementViewModel_NewPropertyCreated(object sender, System.EventArgs eventArgs) {
			var customPropertyViewModel = _accessAreaManagementViewModel.SelectedProperty;
			var listBoxItem = AccessAreaPropertiesListBox.ItemContainerGenerator.ContainerFromItem(customPropertyViewModel) as ListBoxItem;
			// The named child inside the list item receives focus, so the name of the new property
			// can be typed at once.
			listBoxItem?.TrySetFocus(@"AccessAreaPropertyNameComboBoxEdit");
		}
	}

}
