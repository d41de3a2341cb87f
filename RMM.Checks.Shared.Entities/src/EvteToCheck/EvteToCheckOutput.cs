/*
 * Result of the EvteTo check: the shared Message plus three lists. There is one row per machine
 * with memory and space figures, one per datastore with space figures, and one per alarm with its
 * key, overall status and time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.EvteToCheck
{
    [DataContract]
    public class EvteToCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public List<EvteToMachineOutput> EvteToMachineOutputs { get; set; }

        [DataMember]
        public List<EvteToDataStoreOutput> EvteToDataStoreOutputs { get; set; }

        [DataMember]
        public List<EvteToAlarmOutput> EvteToAlarmOutputs { get; set; }
    }

    /// <summary>
    /// Memory and space figures are plain decimals, and no unit is fixed here, so the code that
    /// fills them and the code that reads them must use the same unit.
    /// </summary>
    [DataContract]
    public class EvteToMachineOutput
    {
        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public decimal TotalMemory { get; set; }

        [DataMember]
        public decimal MemoryUsage { get; set; }

        [DataMember]
        public decimal TotalSpace { get; set; }

        [DataMember]
        public decimal FreeSpace { get; set; }
    }

    /// <summary>
    /// SerialNumber is the same kind of key under which the input lists datastore limits.
    /// </summary>
    [DataContract]
    public class EvteToDataStoreOutput
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public decimal TotalSpace { get; set; }

        [DataMember]
        public decimal FreeSpace { get; set; }
    }

    /// <summary>
    /// OverallStatus is plain text rather than an enum, so whatever status value arrives passes
    /// through unchanged.
    /// </summary>
    [DataContract]
    public class EvteToAlarmOutput
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string OverallStatus { get; set; }

        /// <summary>
        /// This DateTime is not nullable, so when it is left unset it holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        [DataMember]
        public DateTime Time { get; set; }
    }
}
