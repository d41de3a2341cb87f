using WUApiLib;

namespace WUApiWrapper.Data
{
    /// <summary>
    /// Encapsulates an update history entry.
    /// </summary>
    public class UpdateHistoryEntry
    {
        /// <summary>
        /// Contains the <see cref="IUpdateHistoryEntry"/> component handle.
        /// </summary>
        public IUpdateHistoryEntry Entry { get; }

        /// <summary>
        /// Indicates to the caller to test IUpdateHistoryEntry (this) against
        /// IUpdateHistoryEntry2 for log scraping purposes.
        /// </summary>
        public bool IsUpdateHistoryEntry2 => Entry is IUpdateHistoryEntry2;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateHistoryEntry"/> class.
        /// </summary>
        /// <param name="entry">The entry.</param>
        public UpdateHistoryEntry(IUpdateHistoryEntry entry)
        {
            // The handle is stored as given. Check IsUpdateHistoryEntry2 before casting Entry to
            // IUpdateHistoryEntry2.
            Entry = entry;
        }
    }
}
