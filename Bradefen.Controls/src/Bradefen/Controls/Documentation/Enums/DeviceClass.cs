namespace Bradefen.Controls.Documentation.Enums
{
    /// <summary>
    /// Device classes the documentation counts by; a device's class text is the member name.
    /// </summary>
    public enum DeviceClass
    {
        DTE_Workstation
    }
}
