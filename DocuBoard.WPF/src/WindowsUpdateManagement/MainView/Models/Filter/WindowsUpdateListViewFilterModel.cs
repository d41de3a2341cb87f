using DocuBoard.DataObjects.Entities;
using System.Runtime.Serialization;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.Filter
{
    /// <summary>
    /// windows update list view filter model
    /// </summary>
    [DataContract]
    public class WindowsUpdateListViewFilterModel : ILocalInformation
    {
        /// <summary>
        /// show updates with automated install type
        /// </summary>
        [DataMember]
        public bool ShowUpdatesWithAutomatedInstall { get; set; }

        /// <summary>
        /// show updates with manual install type
        /// </summary>
        [DataMember]
        public bool ShowUpdatesWithManualInstall { get; set; }

        /// <summary>
        /// show ignored updates
        /// </summary>
        [DataMember]
        public bool ShowIgnoredUpdates { get; set; }

        /// <summary>
        /// show updates with pending install
        /// </summary>
        [DataMember]
        public bool ShowUpdatesWithPendingInstall { get; set; }

        /// <summary>
        /// show updates without managed settings
        /// </summary>
        [DataMember]
        public bool ShowUpdatesWithoutManagedSettings { get; set; }
    }
}
