using System;
using System.Diagnostics;

namespace DocuBoard.WPF.Common.Utilities
{
    /// <summary>
    /// Installs and removes Windows services through the service control tool (sc.exe).
    /// </summary>
    public static class ServiceInstaller
    {
        public static void InstallService(string serviceName, string displayName, string filePath, string userName, string password)
        {
            RunSc($"create \"{serviceName}\" binPath= \"{filePath}\" DisplayName= \"{displayName}\" start= auto obj= \"{userName}\" password= \"{password}\"");
        }

        public static void Uninstall(string serviceName)
        {
            RunSc($"delete \"{serviceName}\"");
        }

        private static void RunSc(string arguments)
        {
            var startInfo = new ProcessStartInfo("sc.exe", arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(output);
            }
        }
    }
}
