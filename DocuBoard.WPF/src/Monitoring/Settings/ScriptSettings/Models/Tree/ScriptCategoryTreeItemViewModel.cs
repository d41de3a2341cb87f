/*
 * Builds one category node of the script tree: it holds a MonScriptCategoryDTO, shows its name,
 * and creates a child script node for each script in the category that passes the optional kind
 * and type filters. Initialize has to be called after construction to load the category and build
 * the children.
 */
using System.Linq.Expressions;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models.Tree
{
    public class ScriptCategoryTreeItemViewModel : TreeItemViewModel
    {
        private MonScriptCategoryDTO _scriptCategory;

        public MonScriptCategoryDTO ScriptCategory
        {
            get => _scriptCategory;
            set
            {
                // Skips the update and both notifications when the same category is assigned
                // again.
                if (Equals(value, _scriptCategory)) return;
                _scriptCategory = value;
                NotifyOfPropertyChange();
                // DisplayText is derived from the category, so bindings on it must be told to
                // refresh as well.
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        /// <summary>
        /// Falls back to an empty string when either the category or its name is null, so the label
        /// never shows null.
        /// </summary>
        public override string DisplayText => ScriptCategory?.Name ?? "";

        public ScriptCategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.PowershellCategory);
        }

        public void Initialize(MonScriptCategoryDTO category, MonScriptKind? scriptKind = null, MonScriptType? scriptType = null)
        {
            ScriptCategory = category;

            // Cleared before the null check, so calling Initialize again with a null category or
            // script list leaves the node with no children.
            Children.Clear();

            if (ScriptCategory?.MonScripts == null) return;

            foreach (var script in ScriptCategory.MonScripts)
            {
                // A null filter lets every value through, so passing only scriptType PowerShell
                // keeps PowerShell scripts of any kind.
                if (scriptKind != null && script.ScriptKind != scriptKind) continue;
                if (scriptType != null && script.ScriptType != scriptType) continue;

                // The script node is resolved from the IoC container and then filled by its own
                // Initialize.
                var scriptItem = IoC.Get<ScriptTreeItemViewModel>();
                scriptItem.Initialize(script);
                // Inserted through AddSorted, keyed on each node's DisplayText.
                Children.AddSorted(scriptItem, x => x.DisplayText);
            }
        }
    }
}
