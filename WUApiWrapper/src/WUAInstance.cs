/*
 * Builds one Windows Update session and from it the service manager, searcher, downloader and
 * installer wrappers, so all four share that session; the Automatic Updates wrapper uses its own
 * separate COM object. CreateProcessor makes update processors bound to this instance.
 */
using System;
using WUApiLib;
using WUApiWrapper.Data;
using WUApiWrapper.Data.Settings;

namespace WUApiWrapper;

public class WUAInstance
{
    public UpdateServiceManager ServiceManager { get; }
    public UpdateSearcherWrapper Searcher { get; }
    public UpdateDownloadWrapper Downloader { get; }
    public UpdateInstallerWrapper Installer { get; }
    public AutomaticUpdatesWrapper AutomaticUpdates { get; }
    public UpdateSession Session { get; private set; }

    public WUAInstance(WUASettings settings)
    {
        Session = new UpdateSessionClass();
        ServiceManager = new UpdateServiceManager(
            ((IUpdateSession3)Session).CreateUpdateServiceManager(), settings.ServiceSettings);
        // The searcher gets this instance so that history queries with criteria can reach the
        // session.
        Searcher = new UpdateSearcherWrapper(this, ((IUpdateSession3)Session).CreateUpdateSearcher(),
            settings.SearchSettings);
        Downloader = new UpdateDownloadWrapper(((IUpdateSession3)Session).CreateUpdateDownloader());
        Installer = new UpdateInstallerWrapper(((IUpdateSession3)Session).CreateUpdateInstaller());
        AutomaticUpdates = new AutomaticUpdatesWrapper(new AutomaticUpdatesClass());
    }

    public T CreateProcessor<T>(IUpdate update) where T : UpdateProcessor
    {
        // CreateInstance passes the update as the single constructor argument, so T needs a public
        // constructor that accepts it or a MissingMethodException is thrown; SetSession then links
        // the processor to this instance.
        T processor = (T)Activator.CreateInstance(typeof(T), args: update);
        processor.SetSession(this);

        return processor;
    }

    public T CreateProcessor<T>(Update update) where T : UpdateProcessor
    {
        T processor = (T)Activator.CreateInstance(typeof(T), args: update);
        processor.SetSession(this);

        return processor;
    }
}
