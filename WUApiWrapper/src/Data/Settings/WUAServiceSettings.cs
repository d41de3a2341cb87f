/*
 * Holds the service names to register; the array defaults to null.
 */
namespace WUApiWrapper.Data.Settings
{
    public struct WUAServiceSettings
    {
        public string[] ServicesToRegister { get; set; }
    }
}
