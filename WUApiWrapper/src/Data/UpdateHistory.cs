using System.Collections.Generic;
using WUApiLib;

namespace WUApiWrapper.Data
{
    /// <summary>
    /// Encapsulates an update history collection.
    /// </summary>
    public class UpdateHistory
    {
        private readonly List<UpdateHistoryEntry> _entries;
        /// <summary>
        /// Contains the <see cref="IUpdateHistoryEntryCollection"/> component handle.
        /// </summary>
        private IUpdateHistoryEntryCollection Collection { get; }

        /// <summary>
        /// Gets a read-only copy of the update history entry collection.
        /// </summary>
        public ICollection<UpdateHistoryEntry> HistoryEntries => _entries;

        /// <summary>
        /// Order follows the COM enumeration. An index out of range throws
        /// ArgumentOutOfRangeException from the list.
        /// </summary>
        public UpdateHistoryEntry this[int i] => _entries[i];

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateHistory"/> class.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public UpdateHistory(IUpdateHistoryEntryCollection collection)
        {
            Collection = collection;
            _entries = new List<UpdateHistoryEntry>();
            // Entries are copied once, during construction. Later changes to the COM collection do
            // not show up in HistoryEntries or the indexer.
            foreach (IUpdateHistoryEntry entry in collection)
            {
                _entries.Add(new UpdateHistoryEntry(entry));
            }
        }
    }
}
