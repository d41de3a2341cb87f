using System.Text;
using WUApiLib;

namespace WUApiWrapper.Data
{
    /// <summary>
    /// Encapsulates an update identity.
    /// </summary>
    public class UpdateIdentity
    {
        /// <summary>
        /// Contains the <see cref="IUpdateIdentity"/> component handle.
        /// </summary>
        public IUpdateIdentity Identity { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateIdentity"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public UpdateIdentity(IUpdateIdentity identity)
        {
            Identity = identity;
        }

        /// <summary>
        /// Identifies the update revision number associated with this update.
        /// <para>See remarks for Windows Update Agent API Identity field for more information.</para>
        /// </summary>
        public int RevisionNumber => Identity.RevisionNumber;

        /// <summary>
        /// Identifies the update ID associated with the update.
        /// <para>See remarks for Windows Update Agent API UpdateID field for more information.</para>
        /// </summary>
        public string UpdateID => Identity.UpdateID;

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            // Each name is left-aligned in a 22-character column after four spaces, for example "
            // RevisionNumber        : 201". RevisionNumber has 14 characters, so it is padded with
            // 8 spaces.
            sb.AppendLine(string.Format("    {0,-22}: {1}", nameof(RevisionNumber), RevisionNumber));
            sb.AppendLine($"    {nameof(UpdateID),-22}: {UpdateID}");

            // The text ends with a line break, so several identities joined together keep one
            // field per line.
            return sb.ToString();
        }
    }
}
