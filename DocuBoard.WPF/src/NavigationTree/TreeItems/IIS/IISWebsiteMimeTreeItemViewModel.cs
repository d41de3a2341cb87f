/*
 * Holds one MIME mapping record as a tree leaf, labelled by its MIME type and shown as a
 * single-row grid with the same two columns as the MIME root.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteMimeTreeItemViewModel : TreeItemViewModel
    {
        public IISWebsiteMimeTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }

        public AssetManagementIISMimeMapSettingDTO Type { get; set; }

        /// <summary>
        /// Throws until Initilize has set Type, since Type is read without a null check.
        /// </summary>
        public override string DisplayText => Type.MimeType;

        public override IList<object> Data => new List<object>()
        {
            Type
        };

        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
           new DisplayColumn(T._ZnH(-11437), T._ZnH(-11437)),
           new DisplayColumn(T._ZnI(-10943), T._ZnI(-10943), width: 200)
        };

        /// <summary>
        /// Internal, unlike the other leaves' Initilize, so only code in this assembly can fill the
        /// record.
        /// </summary>
        internal void Initilize(AssetManagementIISMimeMapSettingDTO type)
        {
            Type = type;
        }
    }
}
