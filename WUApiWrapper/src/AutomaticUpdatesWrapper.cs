/*
 * Wraps the Automatic Updates COM object, exposing its service-enabled flag, its results (null
 * unless the object implements IAutomaticUpdates2) and a settings wrapper built once from its
 * settings.
 */
using WUApiLib;
using WUApiWrapper.Data;
namespace WUApiWrapper
{
    public class AutomaticUpdatesWrapper : UpdateClassWrapper<IAutomaticUpdates>
    {
        public bool ServiceEnabled => Worker.ServiceEnabled;
        public IAutomaticUpdatesResults Results => AU2?.Results;
        private IAutomaticUpdates2 AU2 => Worker as IAutomaticUpdates2;
        public AutomaticUpdatesSettings Settings { get; }

        public AutomaticUpdatesWrapper(IAutomaticUpdates worker) : base(worker)
        {
            Settings = new AutomaticUpdatesSettings(worker.Settings);
        }
    }
}
