/*
 * Shared base for download and install arguments; derived constructors assign Updates.
 */
using WUApiLib;

namespace WUApiWrapper.Data.Pipeline
{
    public abstract class UpdateProcessArgs : UpdateTaskArgs
    {
        public UpdateCollection Updates { get; protected set; }
    }
}
