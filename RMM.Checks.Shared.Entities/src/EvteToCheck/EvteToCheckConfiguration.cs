/*
 * Input for the EvteTo check: connection settings for one host, plus limit settings listed by
 * datastore serial number and by machine name. Each datastore entry and each machine entry points
 * to an EvteToCheckLimitConfiguration, which is a flag with a warning threshold and an error
 * threshold. A machine entry has separate limits for its datastore and for its memory.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.EvteToCheck
{
    [DataContract]
    public class EvteToCheckInput
    {
        /// <summary>
        /// Connection settings for the EvteTo host; the password is kept in plain text in the input
        /// JSON.
        /// </summary>
        [DataMember]
        public string Hostname { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Each entry pairs one SerialNumber with its own limit block, so datastores can have
        /// different thresholds.
        /// </summary>
        [DataMember]
        public List<EvteToCheckDatastoreConfiguration> DataStoreLimitConfigurations { get; set; }

        [DataMember]
        public List<EvteToCheckMachineConfiguration> EvteToCheckMachineConfigurations { get; set; }

        /// <summary>
        /// This is nullable, so an input that leaves it out deserializes to null, which is
        /// different from false.
        /// </summary>
        [DataMember]
        public bool? CheckAlarms { get; set; }
    }

    [DataContract]
    public class EvteToCheckMachineConfiguration
    {
        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public EvteToCheckLimitConfiguration DataStoreLimitConfiguration { get; set; }

        [DataMember]
        public EvteToCheckLimitConfiguration MemoryLimitConfiguration { get; set; }
    }

    [DataContract]
    public class EvteToCheckDatastoreConfiguration
    {
        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public EvteToCheckLimitConfiguration DataStoreLimitConfiguration { get; set; }
    }

    /// <summary>
    /// One threshold shape is shared by the datastore and memory limits. Both thresholds are
    /// decimal, so fractional limits survive the JSON round trip.
    /// </summary>
    [DataContract]
    public class EvteToCheckLimitConfiguration
    {
        [DataMember]
        public bool LimitFixed { get; set; }

        [DataMember]
        public decimal LimitWarning { get; set; }

        [DataMember]
        public decimal LimitError { get; set; }
    }
}
