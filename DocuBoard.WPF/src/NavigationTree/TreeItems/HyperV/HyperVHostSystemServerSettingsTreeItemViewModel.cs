/*
 * Navigation tree node for a Hyper-V host's system service settings. Initialize stores the
 * settings object, and DisplayText reads it to build a localized drive label followed by the
 * default virtual hard disk path.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV
{
    public class HyperVHostSystemServerSettingsTreeItemViewModel : TreeItemViewModel
    {
        public HyperVHostSystemServerSettingsTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.HyperV);
        }

        public override string DisplayText
        {
            // Throws if Initialize has not yet supplied the settings.
            get { return LocalizedStrings.HardDriveCheckOutputResultDetailsView_Laufwerk + ServerSetting.DefaultVirtualHardDiskPath; }
        }

        /// <summary>
        /// The setter is private, so Initialize is the only place that sets it.
        /// </summary>
        public AssetManagementHVSystemServiceSettingDTO ServerSetting { get; private set; }

        public void Initialize(AssetManagementHVSystemServiceSettingDTO setting)
        {
            ServerSetting = setting;
        }

    }
}
