/*
 * An empty input contract: the SMART check takes no settings.
 */
using RMM.Checks.Shared.Enums;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SmartCheck
{
    [DataContract]
    public class SmartCheckInput
    {
    }
}
