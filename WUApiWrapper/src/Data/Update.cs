using System;
using System.Collections.Generic;
using System.Linq;
using WUApiLib;

namespace WUApiWrapper.Data
{
    /// <summary>
    /// Wrapper for the COM-hosted <see cref="IUpdate"/> interface.
    /// </summary>
    public class Update
    {
        #region internal interface wrapping
        /// <summary>
        /// Contains the <see cref="IUpdate"/> interface handle.
        /// </summary>
        public IUpdate IUpdate { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Update"/> class.
        /// </summary>
        /// <param name="updateToWrap">The <see cref="IUpdate"/> to wrap.</param>
        public Update(IUpdate updateToWrap)
        {
            // Every expression-bodied property below reads through this handle on each access, so
            // its value comes from the live COM object. Identity and the two behaviours are the
            // exceptions: they are captured once, here. The argument must not be null, because its
            // members are read straight away.
            IUpdate = updateToWrap;
            // The identity wrapper is built once, so repeated reads of Identity return the same
            // instance rather than a new wrapper each time.
            Identity = new UpdateIdentity(updateToWrap.Identity);
            // A null installation behaviour stays null instead of being wrapped, so callers must
            // check for null before using it.
            InstallationBehavior = updateToWrap.InstallationBehavior != null
                ? new InstallationBehaviour(updateToWrap.InstallationBehavior)
                : null;
            // This is null when the COM object reports no uninstallation behaviour, so check for
            // null before reading it.
            UninstallationBehavior = updateToWrap.UninstallationBehavior != null
                ? new InstallationBehaviour(updateToWrap.UninstallationBehavior)
                : null;
        }
        #endregion

        #region Wrap Values

        /// <summary>
        /// Gets the short, localized title of the update.
        /// </summary>
        public string Title => IUpdate.Title;

        /// <summary>
        /// Gets the localized descriptive text for the update.
        /// </summary>
        public string Description => IUpdate.Description;

        /// <summary>
        /// Gets a value that indicates whether all of the content for the update has been copied to the local computer.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is downloaded; otherwise, <c>false</c>.
        /// </value>
        public bool IsDownloaded => IUpdate.IsDownloaded;

        /// <summary>
        /// Gets a value that indicates whether the user has accepted the end user license agreement (EULA) for the update.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [eula accepted]; otherwise, <c>false</c>.
        /// </value>
        public bool EulaAccepted => IUpdate.EulaAccepted;

        /// <summary>
        /// Gets a value that indicates whether the update is installed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is installed; otherwise, <c>false</c>.
        /// </value>
        public bool IsInstalled => IUpdate.IsInstalled;

        /// <summary>
        /// Gets a value that indicates whether the Windows Update Agent has marked the update as Beta.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is beta; otherwise, <c>false</c>.
        /// </value>
        public bool IsBeta => IUpdate.IsBeta;

        /// <summary>
        /// Gets a value that indicates whether the update is hidden.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is hidden; otherwise, <c>false</c>.
        /// </value>
        public bool IsHidden => IUpdate.IsHidden;

        /// <summary>
        /// Gets a value that indicates whether the update is mandatory.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is mandatory; otherwise, <c>false</c>.
        /// </value>
        public bool IsMandatory => IUpdate.IsMandatory;

        /// <summary>
        /// Gets a value that indicates whether the update can be uninstalled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is uninstallable; otherwise, <c>false</c>.
        /// </value>
        public bool IsUninstallable => IUpdate.IsUninstallable;

        /// <summary>
        /// Gets a value that indicates whether the update should be automatically selected if it is in the search results
        ///     or one of its bundling updates is in the search results.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [automatic select on web sites]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoSelectOnWebSites => IUpdate.AutoSelectOnWebSites;

        /// <summary>
        /// Gets a value that indicates whether to use the delta-compressed content when downloading the update.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [delta compressed content preferred]; otherwise, <c>false</c>.
        /// </value>
        public bool DeltaCompressedContentPreferred => IUpdate.DeltaCompressedContentPreferred;

        /// <summary>
        /// Gets a value that indicates whether delta-compressed content is available for the update.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [delta compressed content available]; otherwise, <c>false</c>.
        /// </value>
        public bool DeltaCompressedContentAvailable => IUpdate.DeltaCompressedContentAvailable;

        /// <summary>
        /// Gets a value that indicates whether multiple source locations can be specified for this update.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [can require source]; otherwise, <c>false</c>.
        /// </value>
        public bool CanRequireSource => IUpdate.CanRequireSource;


        /// <summary>
        /// Gets the text that appears in the end user license agreement (EULA) for the update.
        /// </summary>
        public string EulaText => IUpdate.EulaText;

        /// <summary>
        /// Specifies whether to install or uninstall the update.
        /// </summary>
        public DeploymentAction DeploymentAction => IUpdate.DeploymentAction;

        /// <summary>
        /// Gets the priority to use when downloading the update.
        /// </summary>
        public DownloadPriority DownloadPriority => IUpdate.DownloadPriority;

        /// <summary>
        /// Gets a value that specifies whether the update is an software or driver update.
        /// </summary>
        public UpdateType Type => IUpdate.Type;

        /// <summary>
        /// Identifies the update handler that is used when the update is installed.
        /// </summary>
        public string HandlerID => IUpdate.HandlerID;

        /// <summary>
        /// Gets the maximum size, in bytes, of all content files associated with the update.
        /// </summary>
        public decimal MaxDownloadSize => IUpdate.MaxDownloadSize;

        /// <summary>
        /// Gets the minimum size, in bytes, of all content files associated with the update.
        /// </summary>
        public decimal MinDownloadSize => IUpdate.MinDownloadSize;

        /// <summary>
        /// Gets the Microsoft Security Response Center (MSRC) rating (critical, important, moderate, low, or none) for the update.
        /// </summary>
        public string MsrcSeverity => IUpdate.MsrcSeverity;

        /// <summary>
        /// Gets the recommended minimum CPU speed, in megahertz, that is required to install the update.
        /// </summary>
        public int RecommendedCpuSpeed => IUpdate.RecommendedCpuSpeed;

        /// <summary>
        /// Gets the recommended amount of hard disk space, in megabytes, that is required to install the update.
        /// </summary>
        public int RecommendedHardDiskSpace => IUpdate.RecommendedHardDiskSpace;

        /// <summary>
        /// Gets the recommended amount of memory, in megabytes, that is required to install the update.
        /// </summary>
        public int RecommendedMemory => IUpdate.RecommendedMemory;

        /// <summary>
        /// Gets a collection of strings that describe changes that were made to the update since the original release.
        /// </summary>
        public string ReleaseNotes => IUpdate.ReleaseNotes;

        /// <summary>
        /// Returns the URL to the support web site for the update.
        /// </summary>
        public string SupportUrl => IUpdate.SupportUrl;

        /// <summary>
        /// Gets information about how to uninstall the update. This is a localized string.
        /// </summary>
        public string UninstallationNotes => IUpdate.UninstallationNotes;

        /// <summary>
        /// When a required update needs to be installed.
        /// </summary>
        public DateTime? Deadline => (DateTime?)IUpdate.Deadline;

        /// <summary>
        /// Gets the most recent date of any event that changed the update state, or was otherwise found applicable to this WU client.
        /// </summary>
        public DateTime LastDeploymentChangeTime => IUpdate.LastDeploymentChangeTime;

        /// <summary>
        /// Gets unique identifier for the update, including the revision number.
        /// </summary>
        public UpdateIdentity Identity { get; }

        /// <summary>
        /// Gets the primary ISO image for the update.
        /// <para>
        /// For an update group, the primary ISO image is installed. For non-group updates, GetPrimaryISOImage has no effect and this property is NULL.
        /// </para>
        /// </summary>
        public IImageInformation Image => IUpdate.Image;

        /// <summary>
        /// Gets the information about how an update is installed on the local computer.
        /// <para>
        /// This is NULL if InstallationBehavior applies. None of the update providers ship updates using the property.
        /// </para>
        /// </summary>
        public InstallationBehaviour InstallationBehavior { get; }

        /// <summary>
        /// Gets information about how an update is uninstalled from the local computer.
        /// <para>
        /// This is NULL if no update handler supports uninstalling the update.
        /// </para>
        /// </summary>
        public InstallationBehaviour UninstallationBehavior { get; }

        /// <summary>
        /// Gets the updates that are bundled under this update.
        /// <para>This is NULL if the update is not bundled.</para>
        /// <para>See IUpdate2::get_BundledUpdates for more information.</para>
        /// </summary>
        public UpdateCollection BundledUpdates => IUpdate.BundledUpdates;

        /// <summary>
        /// Gets a collection of categories that are assigned to the update.
        /// <para>Categories group updates by type, vendor, or other criterion that is useful for searching.</para>
        /// <para>It is advisable to use the Name property to identify a category.</para>
        /// <para>Category identifiers are not consistent across all systems and might return different values.</para>
        /// </summary>
        public IEnumerable<ICategory> Categories => IUpdate.Categories.Cast<ICategory>();

        /// <summary>
        /// Gets a collection of IUpdateDownloadContent objects that contain URLs that reference content files.
        /// </summary>
        public IEnumerable<IUpdateDownloadContent> DownloadContents => IUpdate.DownloadContents.Cast<IUpdateDownloadContent>();

        /// <summary>
        /// Gets the first Knowledge Base article identifier (without the "KB" prefix) associated with the update.
        /// </summary>
        public string FirstKBArticleID => KBArticleIDs.FirstOrDefault();

        /// <summary>
        /// Gets a collection of non-localized identifiers (two-letter ISO 639 language codes) that indicate
        ///     the language supported by the update.
        /// <para>If the update supports multiple languages, the culture selected by the user is displayed.</para>
        /// <para>If there is no culture match, the first culture is the default.</para>
        /// </summary>
        public IEnumerable<string> Languages => IUpdate.Languages.Cast<string>();

        /// <summary>
        /// Gets a collection of Microsoft Knowledge Base article numbers (without the "KB" prefix) that
        ///     are associated with the update.
        /// </summary>
        public IEnumerable<string> KBArticleIDs => IUpdate.KBArticleIDs.Cast<string>();

        /// <summary>
        /// Gets a collection of strings that describe to the steps required to uninstall the update.
        /// </summary>
        public IEnumerable<string> UninstallationSteps => IUpdate.UninstallationSteps.Cast<string>();

        /// <summary>
        /// Gets a collection of security bulletin identifiers (without the "MS" prefix) that apply to the update.
        /// </summary>
        public IEnumerable<string> SecurityBulletinIDs => IUpdate.SecurityBulletinIDs.Cast<string>();

        /// <summary>
        /// Gets a collection of update identifiers that are superseded by this update.
        /// <para>Windows Update Agent 3.0 or later is required.</para>
        /// </summary>
        public IEnumerable<string> SupersededUpdateIDs => IUpdate.SupersededUpdateIDs.Cast<string>();

        /// <summary>
        /// Gets a collection of more information URLs that are related to the update.
        /// </summary>
        public IEnumerable<string> MoreInfoUrls => IUpdate.MoreInfoUrls.Cast<string>();
        #endregion

        #region Operator Overrides
        /// <summary>
        /// Performs an equals between two <see cref="IUpdate"/> interface handles
        /// within this instance.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <param name="update">The update.</param>
        /// <returns>
        ///   <c>true</c> if self.IUpdate holds a reference to update; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(Update self, IUpdate update)
        {
            // This compares the wrapped handle by reference against a raw IUpdate, not against
            // another Update. A null left operand is equal only to a null right operand.
            // A null right operand is equal only when the wrapped handle is also null.
            if (ReferenceEquals(self, null))
                return update == null;
            return self.IUpdate == update;
        }

        /// <summary>
        /// Performs a non-equals between two <see cref="IUpdate"/> interface handles
        /// within this instance.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <param name="update">The update.</param>
        /// <returns>
        ///   <c>true</c> if self.IUpdate does not hold a reference to update; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(Update self, IUpdate update)
        {
            // This is defined as the exact negation of ==, so the two operators cannot disagree.
            // It has the same null rule for the left operand.
            return !(self == update);
        }
        #endregion

        #region Equals and GetHashCode overrides
        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Another Update wrapper is compared by its handle. Otherwise only an IUpdate argument
            // can compare equal; any other type, including null, falls through to false.
            if (obj is Update)
                return Equals((Update)obj);
            var iUpdate = obj as IUpdate;
            // Equality is delegated to the COM handle's own Equals, with the argument as the
            // receiver and this wrapper's handle as the operand.
            return iUpdate != null && iUpdate.Equals(IUpdate);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Update" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="Update" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="Update" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        protected bool Equals(Update other)
        {
            // Two wrappers are equal when their handles are equal by the static object.Equals
            // rule. This also holds when both handles are null.
            return Equals(IUpdate, other.IUpdate);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // A null handle hashes to 0 so that GetHashCode never throws for a wrapper built
            // around no handle.
            if (IUpdate == null)
                return 0;

            // The hash comes from the same handle that Equals compares, which keeps wrappers
            // around one handle in the same hash bucket.
            return IUpdate.GetHashCode();
        }
        #endregion
    }
}
