/*
 * Holds one snapshot record handed in by the machine node's LoadData and exposes it as the node's
 * label. The constructor only sets the icon, and Initialize supplies the record. DisplayText
 * dereferences Snapshot, so reading the label before Initialize throws a NullReferenceException.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo
{
    /// <summary>
    /// Leaf tree node for one EvteTo snapshot, shown by name and creation time.
    /// </summary>
    public class EvteToSnapshotTreeItemViewModel : TreeItemViewModel
    {

        #region Constructor

        public EvteToSnapshotTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Backups);
        }

        #endregion

        #region Properties

        /// <summary>
        /// String interpolation formats SnapShotCreation with its default format. For example, a
        /// snapshot named "Pre-Update" shows as "Pre-Update - " followed by that text.
        /// </summary>
        public override string DisplayText =>
                   $"{Snapshot.SnapShotName} - {Snapshot.SnapShotCreation}";

        public AssetManagementVMSnapshotDTO Snapshot { get; private set; }
        #endregion

        #region Initialize

        /// <summary>
        /// There is no null check here, so passing null defers the failure to the first read of
        /// DisplayText.
        /// </summary>
        public void Initialize(AssetManagementVMSnapshotDTO snapshot)
        {
            Snapshot = snapshot;
        }

        #endregion
    }
}
