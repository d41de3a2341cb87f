namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo
{
    /// <summary>
    /// One grid row of a host's machines: a machine together with its hardware. The grid columns are keyed by
    /// these member names.
    /// </summary>
    internal class HostMachineRow<TMachine, THardware>
    {
        public HostMachineRow(TMachine machine, THardware hardware)
        {
            if (machine is Bradefen.Data.WebServices.Monitoring.AssetManagementVMMachineDTO m)
            {
                CM = m.VMName;
                PWS = m.PowerState;
                UTS = m.UsedStorage;
            }
            if (hardware is Bradefen.Data.WebServices.Monitoring.AssetManagementVMHardwareDTO h)
            {
                HN = h.VMHostName;
                VHV = h.VMHardwareVersion;
                NC = h.CpuCores;
                MMB = h.Ram;
            }
        }

        public object CM { get; set; }
        public object GON { get; set; }
        public object HN { get; set; }
        public object LIds { get; set; }
        public object MMB { get; set; }
        public object NC { get; set; }
        public object PWS { get; set; }
        public object UTS { get; set; }
        public object VHV { get; set; }
    }
}
