namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// A device the remaining deployments skip, with the reason it was put aside.
    /// </summary>
    public class IgnoreDevice
    {
        public IgnoreDevice(int deviceI3D, string reason)
        {
            DeviceI3D = deviceI3D;
            IgnoreReason = reason;
        }

        public int DeviceI3D { get; }

        public string IgnoreReason { get; }
    }
}
