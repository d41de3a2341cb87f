using System.Collections.Generic;
using CometBackupApi.Models.Comet.Filesystem;

namespace CometBackupApi.Responses
{
    public class DispatcherStoredObjectsResponse : CometApiResponseMessage
    {
        public List<StoredObject> StoredObjects { get; set; }
    }
}
