/*
 * Represents one script leaf in the tree, showing the DTO's name and an icon that is picked from
 * its script type each time a different DTO is assigned.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Linq.Expressions;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models.Tree
{
    public class ScriptTreeItemViewModel : TreeItemViewModel
    {
        private MonScriptDTO _monScript;
        public MonScriptDTO MonScript
        {
            get => _monScript;
            set
            {
                // Assigning the same DTO again returns here, so the icon is not recomputed.
                if (Equals(value, _monScript)) return;
                _monScript = value;
                NotifyOfPropertyChange(() => MonScript);
                NotifyOfPropertyChange(() => DisplayText);
                // PowerShell scripts get the PowerShell icon and any other type gets the generic
                // script icon. The value must be non-null, because ScriptType is read after the
                // notifications have fired.
                Image = MonScript.ScriptType == MonScriptType.PowerShell ? new BitmapImage(ResourceLinks.MonPowerShellIcon32) : new BitmapImage(ResourceLinks.MonScriptIcon);
            }
        }

        /// <summary>
        /// Reads MonScript directly with no null fallback, so it needs a DTO assigned through
        /// Initialize before it is read.
        /// </summary>
        public override string DisplayText => MonScript.Name;

        /// <summary>
        /// No image is set here; the icon first appears when Initialize assigns a script.
        /// </summary>
        public ScriptTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        public void Initialize(MonScriptDTO script)
        {
            MonScript = script;
        }
    }
}
