/*
 * Backs a dialog that moves one script to another category. Initialize must run first: it stores
 * the selected script item, the category tree items and the caller's list of loaded category DTOs.
 * It then fills the name lookup and preselects the script's current category. Save writes the
 * chosen category onto the script and persists it through the script service. On success it moves
 * the script DTO between categories in that same shared list before closing with a true result, so
 * the caller's list reflects the move without reloading.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using Bradefen.Controls.Loading;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models.Tree;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ScriptCategory
{
	public sealed class ScriptCategorySiteSelectionViewModel : Screen, IViewModelWithLoading
	{
		#region Private variables

		private int _selectedCategory;
		private Dictionary<int?, string> _categoriesI3DsWithNames;

		private ScriptTreeItemViewModel _selectedTreeItem;

		private readonly IAssetManagementMonScriptService _scriptService;
		private MonScriptViewModel _monScriptViewModel;

		#endregion

		public MonScriptViewModel MonScriptViewModel
		{
			get => _monScriptViewModel;
			set => Set(ref _monScriptViewModel, value);
		}

		#region Commands

		public DelegateCommand AbortCommand { get; private set; }
		public AsyncCommand SaveCommand { get; private set; }

		#endregion

		public ScriptCategorySiteSelectionViewModel(IAssetManagementMonScriptService scriptService)
		{
			_scriptService = scriptService;
			DisplayName = LocalizedStrings.ScriptCategorySiteSelectionViewModel_ChangeScriptCategory;
			CategoriesI3DsWithNames = new Dictionary<int?, string>();

			InitCommands();
		}

		#region Properties

		public Dictionary<int?, string> CategoriesI3DsWithNames
		{
			get => _categoriesI3DsWithNames;
			set => Set(ref _categoriesI3DsWithNames, value);
		}

		public int SelectedCategory
		{
			get => _selectedCategory;
			set => Set(ref _selectedCategory, value);
		}

		#endregion

		#region Methods

		private void InitCommands()
		{
			AbortCommand = new DelegateCommand(Abort);
			SaveCommand = new AsyncCommand(Save);
		}

		private void Abort()
		{
			TryCloseAsync(false);
		}

		private async Task Save()
		{
			using (this.Loading(LocalizedStrings.RestartDevicesOverviewViewModel_LoadingDevices))
			{
				ScriptTreeItemViewModel selectedItem = _selectedTreeItem;
				// Captured before the overwrite below, because it is the only way to find the old
				// category DTO afterwards.
				int oldScriptCategory = selectedItem.MonScript.MonScriptCategoryI3D;

				selectedItem.MonScript.MonScriptCategoryI3D = _selectedCategory;

				var saveResult = await _scriptService.SaveOrUpdateMonScript(selectedItem.MonScript);

				// On a failed save the dialog stays open and the loaded category lists are left as
				// they were.
				if (saveResult.IsError)
				{
					return;
				}

				MonScriptCategoryDTO oldMonScriptCategory = _loadedScriptCategories.FirstOrDefault(x => x.I3D == oldScriptCategory);

				if (oldMonScriptCategory != null)
				{
					MonScriptDTO monScriptDtoToRemove = oldMonScriptCategory.MonScripts.FirstOrDefault(x => x.I3D == _selectedTreeItem.MonScript.I3D);

					if (monScriptDtoToRemove != null)
					{
						oldMonScriptCategory.MonScripts.Remove(monScriptDtoToRemove);

						// The script is added to the new category only if that category is in the
						// loaded list; otherwise it ends up removed from the old one only.
						MonScriptCategoryDTO newScriptCategory = _loadedScriptCategories.FirstOrDefault(x => x.I3D == _selectedCategory);

						if (newScriptCategory != null)
						{
							newScriptCategory.MonScripts.Add(monScriptDtoToRemove);
						}
					}
				}

				// Closing with true tells the caller that the move was saved.
				await TryCloseAsync(true);
			}
		}

		private BindableCollection<ScriptCategoryTreeItemViewModel> _scriptCategories;
		private List<MonScriptCategoryDTO> _loadedScriptCategories;

		public void Initialize(ScriptTreeItemViewModel selectedScriptTreeItem,
			BindableCollection<ScriptCategoryTreeItemViewModel> scriptCategories, List<MonScriptCategoryDTO> loadedScriptCategories)
		{
			_loadedScriptCategories = loadedScriptCategories;
			_selectedTreeItem = selectedScriptTreeItem;
			_scriptCategories = scriptCategories;

			LoadCategories();
		}

		private void LoadCategories()
		{
			_scriptCategories.Select(x => x.ScriptCategory).ForEach(x =>
			{
				// Indexer assignment is used rather than Add, so a repeated I3D overwrites the
				// earlier name instead of throwing.
				CategoriesI3DsWithNames[x.I3D] = x.Name;
			});

			foreach (var x in CategoriesI3DsWithNames)
			{
				// The match is by display name, not by I3D. If several categories share the
				// parent's name, the last one enumerated wins, and a null key becomes 0.
				if (_selectedTreeItem.Parent.DisplayText.Equals(x.Value))
					_selectedCategory = x.Key.GetValueOrDefault();
			}
		}

		#endregion

		public bool IsLoading { get; set; }
		public string LoadingMessage { get; set; }
	}
}
