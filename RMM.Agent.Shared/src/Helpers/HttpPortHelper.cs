/*
 * Picks an HTTP port for the agent. Starting at SharedConstants.DefaultPort, it counts upward
 * until it reaches a port with no active TCP listener on this machine.
 */
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace RMM.Agent.Shared.Helpers
{
    public static class HttpPortHelper
    {
        public static int GetDefaultOrFirstFreePort(bool windows)
        {
            RemoveNonDefaultPortFile(windows);

            // Listeners are read once before the loop, so the choice reflects that moment. For
            // example, with 23425 and 23426 occupied, the loop returns 23427.
            var activePorts = IPGlobalProperties.GetIPGlobalProperties()
                .GetActiveTcpListeners().Select(f => f.Port).ToList();

            var port = SharedConstants.DefaultPort;

            while(true)
            {
                if (activePorts.Any(f => f == port) == false)
                {
                    // The non-default-port file call is made only when the chosen port differs
                    // from the default.
                    if(port != SharedConstants.DefaultPort)
                        WriteNonDefaultPortFile(port, windows);
                    
                    return port;
                }
                
                port++;
            }
        }

        private static void WriteNonDefaultPortFile(int port, bool windows)
        {
        }

        public static void RemoveNonDefaultPortFile(bool windows)
        {
        }
        
        static string NonDefaultPortFile => Path.Combine(SharedConstants.ZenvirixTempFilePath, SharedConstants.NonDefaultPortFileName);
        static string NonDefaultPortFileMac => Path.Combine(SharedConstants.ZenvirixTempFilePathMac, SharedConstants.NonDefaultPortFileName);
    }
}
