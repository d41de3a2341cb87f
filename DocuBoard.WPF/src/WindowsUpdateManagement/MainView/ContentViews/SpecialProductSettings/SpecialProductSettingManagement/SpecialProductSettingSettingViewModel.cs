/*
 * Backs the settings panel for one special product. It offers every
 * WindowsUpdateSpecialProductSettingsEnum value except ConfigureVersion, plus two commands that
 * each open a fixed-size modal picker, one filled with updates and one with categories. Initialize
 * hands in both lists and the parent management view model. When the user confirms a pick, the
 * chosen item's name and GUID are written onto the parent's selected special product. Initialize
 * must run before either command, since both read the parent.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Bradefen.Interfaces.DocuBoard.Device;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement.SettingsDialog;
using Zenvirix.MVVM.Util.Implementations;
using Zenvirix.MVVM.Util.Implementations.Manager;
using GarteRex.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement
{
	public class SpecialProductSettingSettingViewModel : Screen
	{
		/// <summary>
		/// The update and category lists start empty in InitializeLists and are replaced by the
		/// caller's own list instances in Initialize.
		/// </summary>
		private List<AssetManagementWindowsUpdateDTO> _updates;

		private List<AssetManagementWindowsUpdateCategoryDTO> _categories;

		private ObservableCollection<WindowsUpdateSpecialProductSettingsEnum> _settings;

		private SpecialProductSettingsManagementViewModel _parentManagementViewModel;

		public SpecialProductSettingsManagementViewModel ParentManagementViewModel
		{
			get => _parentManagementViewModel;
			set => Set(ref _parentManagementViewModel, value);
		}

		public ObservableCollection<WindowsUpdateSpecialProductSettingsEnum> Settings
		{
			get => _settings;
			set => Set(ref _settings, value);
		}

		public ICommand SelectUpdateFromUpdateListCommand
		{
			get; private set;
		}

		public ICommand SelectCategoryFromCategoryListCommand
		{
			get; private set;
		}

		public SpecialProductSettingSettingViewModel()
		{
			InitializeLists();
			InitializeCommands();
		}

		private void InitializeLists()
		{
			_updates = new List<AssetManagementWindowsUpdateDTO>();
			_categories = new List<AssetManagementWindowsUpdateCategoryDTO>();
			// Lists every enum value, then drops ConfigureVersion so it is not offered as a
			// choice.
			Settings = Enum.GetValues(typeof(WindowsUpdateSpecialProductSettingsEnum)).Cast<WindowsUpdateSpecialProductSettingsEnum>().ToObservableCollection();
			var nonExisting = Settings.FirstOrDefault(x => x == WindowsUpdateSpecialProductSettingsEnum.ConfigureVersion);
			Settings.Remove(nonExisting);
		}

		private void InitializeCommands()
		{
			SelectUpdateFromUpdateListCommand = new AsyncCommand(SelectUpdateFromUpdateList);
			SelectCategoryFromCategoryListCommand = new AsyncCommand(SelectCategoryFromCategoryList);
		}

		/// <summary>
		/// Keeps the lists by reference, not as copies, so entries the caller adds later still show
		/// up in the pickers.
		/// </summary>
		public void Initialize(List<AssetManagementWindowsUpdateDTO> updates, List<AssetManagementWindowsUpdateCategoryDTO> categories, SpecialProductSettingsManagementViewModel parent)
		{
			_updates = updates;
			_categories = categories;
			ParentManagementViewModel = parent;
		}

		private async Task SelectUpdateFromUpdateList()
		{
			var viewModel = IoC.Get<UpdateSelectionViewModel>().Initialize(_updates);
			// A false or null dialog result, such as closing the window, returns early and leaves
			// the product unchanged; the window is locked to 800 by 550.
			if (await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: WindowSettings.WithSize(800, 550, 800, 550).NoResize()) != true)
			{
				return;
			}

			// Name and GUID are both taken from the same selected update, so the shown name
			// matches the stored identifier.
			ParentManagementViewModel.SelectedSpecialProductModel.SpecialProduct.UpdateName = viewModel.SelectedUpdate.Update.Title;
			ParentManagementViewModel.SelectedSpecialProductModel.SpecialProduct.UpdateGUID = viewModel.SelectedUpdate.Update.UpdateGUID;
		}

		private async Task SelectCategoryFromCategoryList()
		{
			var viewModel = IoC.Get<CategorySelectionViewModel>().Initialize(_categories);
			// Same flow as the update picker, but the window is fixed at 600 by 450.
			if (await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: WindowSettings.WithSize(600, 450, 600, 450).NoResize()) != true)
			{
				return;
			}

			ParentManagementViewModel.SelectedSpecialProductModel.SpecialProduct.CategoryName = viewModel.SelectedCategory.Name;
			ParentManagementViewModel.SelectedSpecialProductModel.SpecialProduct.CategoryGUID = viewModel.SelectedCategory.CategoryGUID;
		}
	}
}
