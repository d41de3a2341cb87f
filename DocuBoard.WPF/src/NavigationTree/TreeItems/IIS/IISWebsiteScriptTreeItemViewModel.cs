/*
 * Tree node for a single IIS script map entry. It holds the DTO that the script root hands over
 * through Initilize and shows it as a one-row grid with the same three columns as the root.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteScriptTreeItemViewModel : TreeItemViewModel
    {
        public IISWebsiteScriptTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.IIS);
        }
        /// <summary>
        /// Reads Script directly, so Initilize must run before the text is shown; a null Script
        /// throws here.
        /// </summary>
        public override string DisplayText => Script.ScriptProcessor;

        public AssetManagementIISWebsiteScriptMapDTO Script { get; set; }

        /// <summary>
        /// Wraps the single DTO in a new one-element list on each read, giving a one-row grid.
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                return new List<object>
                {
                    Script
                };
            }
        }

        /// <summary>
        /// Same three columns as the script root, so a single entry and the full list are laid out
        /// alike.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn("Name", "Name"),
                    new DisplayColumn("ScriptMapPath", "ScriptMapPath"),
                    new DisplayColumn("ScriptProcessor", "ScriptProcessor")
                };
            }
        }


        /// <summary>
        /// Only assigns Script; nothing else on the node is refreshed or notified here.
        /// </summary>
        public void Initilize(AssetManagementIISWebsiteScriptMapDTO script)
        {
            Script = script;
        }
    }
}
