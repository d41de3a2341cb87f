namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic
    {
        /// <summary>
        /// The device class the documentation gives every SNMP device.
        /// </summary>
        private const string SnmpDeviceClass = "SnmpDevice";
    }
}
