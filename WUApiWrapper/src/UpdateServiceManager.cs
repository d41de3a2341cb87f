/*
 * Wraps the update service manager and, at construction, registers each configured service ID with
 * Automatic Updates; a null list skips registration, and a failed registration is ignored so the
 * remaining ones still run.
 */
using WUApiLib;
using WUApiWrapper.Data.Settings;

namespace WUApiWrapper;

public class UpdateServiceManager
{
    public IUpdateServiceManager Manager { get; }

    public IUpdateServiceCollection KnownServices => Manager.Services;
    
    public UpdateServiceManager(IUpdateServiceManager manager, WUAServiceSettings settings)
    {
        Manager = manager;
        if (settings.ServicesToRegister == null)
            return;
        foreach (string service in settings.ServicesToRegister)
        {
            try
            {
                Manager.RegisterServiceWithAU(service);
            }
            catch
            {
            }
        }

    }
}
