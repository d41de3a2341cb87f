/*
 * Entry point that runs one BrimeVanService through ServiceBase.Run.
 */
using System.ServiceProcess;
using System.Threading;

namespace DocuBoard.WindowsService
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
             ServicesToRun = new ServiceBase[]
            {
                new BrimeVanService()
            };

            // Main returns right after starting this thread; as a foreground thread it keeps the
            // process alive while ServiceBase.Run blocks.
            var thread = new Thread(delegate ()
            {
                ServiceBase.Run(ServicesToRun);
            });
            thread.Start();
        }
    }
}
