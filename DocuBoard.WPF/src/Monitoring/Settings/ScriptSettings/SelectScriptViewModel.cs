/*
 * Backs a dialog for picking one script from a category tree. Initialize fetches all categories
 * with their scripts from the script service. It builds one category tree item per category,
 * passing on the optional kind and type, and keeps only categories that end up with children. A
 * script is chosen when the selected tree item is a script item; Select then closes the dialog
 * with true and the caller reads SelectedTreeItem.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models.Tree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings
{
	public class SelectScriptViewModel : Screen
	{
		#region Private Variables

		private BindableCollection<ScriptCategoryTreeItemViewModel> _scriptCategories;
		private TreeItemViewModel _selectedTreeItem;

		#endregion

		#region Constructor

		public SelectScriptViewModel()
		{
			DisplayName = LocalizedStrings.SelectScriptViewModel_SelectScript;

			InitCommands();
		}

		#endregion

		private void InitCommands()
		{
			// CanSelect disables the command while a category, or nothing, is selected.
			SelectCommand = new DelegateCommand(Select, CanSelect);
		}

		#region Properties

		public ICommand SelectCommand { get; set; }

		public BindableCollection<ScriptCategoryTreeItemViewModel> ScriptCategories
		{
			get => _scriptCategories;
			set => Set(ref _scriptCategories, value);
		}

		public TreeItemViewModel SelectedTreeItem
		{
			get => _selectedTreeItem;
			set => Set(ref _selectedTreeItem, value);
		}

		#endregion

		public async Task Initialize(MonScriptKind? scriptKind = null, MonScriptType? scriptType = null)
		{
			MonScriptCategoryFilter monScriptCategoryFilter = new MonScriptCategoryFilter()
			{
				WithScripts = true
			};
			var monScriptCategoryFilterResult = await IoC.Get<IAssetManagementMonScriptService>().GetMonScriptCategoriesByFilter(monScriptCategoryFilter);

			// A fresh collection is created on each call, so a repeated Initialize replaces the
			// categories rather than appending to them.
			ScriptCategories = new BindableCollection<ScriptCategoryTreeItemViewModel>();

			foreach (var monScriptCategory in monScriptCategoryFilterResult.Data.EmptyIfNull())
			{
				var scriptCategory = IoC.Get<ScriptCategoryTreeItemViewModel>();
				scriptCategory.Initialize(monScriptCategory, scriptKind, scriptType);
				// Empty categories are left out so the tree only offers categories with something
				// to pick.
				if (scriptCategory.Children.Any())
				{
					ScriptCategories.AddSorted(scriptCategory, x => x.DisplayText);
				}
			}
		}

		private void Select()
		{
			if (SelectedTreeItem is ScriptTreeItemViewModel)
			{
				TryCloseAsync(true);
			}
		}

		private bool CanSelect()
		{
			return SelectedTreeItem is ScriptTreeItemViewModel;
		}
	}
}
