using WUApiLib;

namespace WUApiWrapper.Data.Pipeline
{
    /// <summary>
    /// Calls for the download of a single update.
    /// <para>Not intended for batch download operations.</para>
    /// </summary>
    public class UpdateDownloadArgs : UpdateProcessArgs
    {
        public UpdateDownloadArgs(IUpdate update)
        {
            // Updates is always a collection, so a single update is placed in a new one-item
            // collection.
            var col = new UpdateCollectionClass { update };
            Updates = col;
        }

        /// <summary>
        /// The collection is stored as given, not copied.
        /// </summary>
        public UpdateDownloadArgs(UpdateCollection updates)
        {
            Updates = updates;
        }

    }
}
