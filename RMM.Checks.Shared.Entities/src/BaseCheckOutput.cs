/*
 * Base result type for check outputs. It holds a serializable Message, and ToString returns that
 * Message unchanged, so printing an output shows only its message.
 */
using System.Runtime.Serialization;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;

namespace RMM.Checks.Shared.Entities
{
    [DataContract]
    public class BaseCheckOutput
    {
        [DataMember]
        public string Message { get; set; }

        public override string ToString()
        {
            return Message;
        }
    }
}
