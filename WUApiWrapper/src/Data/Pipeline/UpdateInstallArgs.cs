/*
 * Holds the updates to install, either one update wrapped in a new collection or the caller's
 * collection, plus a ForceEULA flag.
 */
using WUApiLib;

namespace WUApiWrapper.Data.Pipeline
{
    public class UpdateInstallArgs : UpdateProcessArgs
    {
        public bool ForceEULA { get; set; }

        public UpdateInstallArgs(IUpdate update)
        {
            var col = new UpdateCollectionClass { update };
            Updates = col;
        }

        public UpdateInstallArgs(UpdateCollection updates)
        {
            Updates = updates;
        }
    }
}
