/*
 * Runs winget and PowerShell as child processes and reports each run as an exit code paired with
 * output text. Every public command goes through ExecuteCommandAsync, which buffers both output
 * streams and returns standard output on a zero exit code, standard error otherwise. InstallWinGet
 * first probes with IsWinGetInstalled and, only if that fails, writes an embedded PowerShell
 * script to the temp folder and runs it. GetErrorMessageByExitCode turns a failing exit code into
 * readable text.
 */
using CliWrap;
using CliWrap.Buffered;
using CliWrap.Builders;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace RMM.Agent.Shared.Helper.WinGet
{
    /// <summary>
    /// WinGet CLI commands wrapper implementation
    /// </summary>
    public static class WinGetCLI
    {
        /// <summary>
        /// Executable names and flags shared by the commands; VersionArg serves both the installed
        /// probe and the version pin in InstallPackageWithVersion.
        /// </summary>
        private const string WinGet          = "winget";
        private const string Powershell      = "powershell.exe";
        private const string AcceptAgreementsArg = "--accept-source-agreements";
        private const string SilentArg           = "--silent";
        private const string VersionArg          = "--version";
        private const string InstallCommand      = "install";
        private const string UninstallCommand    = "uninstall";

        /// <summary>
        /// Install WinGet
        /// </summary>
        /// <returns>command exit code and command result</returns>
        public static async Task<(int, string)> InstallWinGet()
        {
            // Avoid installing new version, if WinGet is already installed
            (int exitCode, string result) = await IsWinGetInstalled();

            // A zero exit from the version probe counts as installed; returning 0 lets callers
            // treat this like a successful install.
            if (exitCode == 0)
            {
                return (0, "WinGet is already installed");
            }

            // Read the embedded script
            Assembly executingAssembly = typeof(WinGetCLI).Assembly;
            // Must match the namespace-qualified manifest name of the embedded script; a mismatch
            // gives a null stream below.
            string   resourceName      = "RMM.Agent.Shared.Helper.WinGet.InstallWinGet.ps1";
            // Fixed file name, so repeated runs reuse one path; File.Create below truncates any
            // earlier copy.
            string   tempPath          = Path.Combine(Path.GetTempPath(), "InstallWinGet.ps1");

            using (Stream resourceStream = executingAssembly.GetManifestResourceStream(resourceName))
            {
                if (resourceStream == null)
                {
                    return (-1, $"Installation script not found at: {resourceName}");
                }

                // The file is closed at the end of this block, before PowerShell starts, so the
                // script is fully written and no longer held open.
                using (FileStream fileStream = File.Create(tempPath))
                {
                    await resourceStream.CopyToAsync(fileStream);
                }
            }

            // Execute the script
            return await ExecuteCommandAsync(Powershell, $"-NoProfile -ExecutionPolicy Bypass -File \"{tempPath}\"");
        }

        /// <summary>
        /// Verify if WinGet is installed.
        /// </summary>
        /// <returns>command exit code and command result</returns>
        public static async Task<(int, string)> IsWinGetInstalled()
        {
            return await ExecuteCommandAsync(WinGetCLI.WinGet, $"{VersionArg}");
        }

        /// <summary>
        /// Installs a package by its identifier or name
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        public static async Task<(int, string)> InstallPackage(string packageId)
        {
            // ArgumentsBuilder adds each piece as a separate escaped argument; for Pkg.Id this
            // builds install Pkg.Id --silent --accept-source-agreements, and a null id becomes an
            // empty argument.
            return await ExecuteCommandAsync(WinGet, new ArgumentsBuilder().Add(InstallCommand).Add(packageId ?? string.Empty).Add(SilentArg).Add(AcceptAgreementsArg).Build());
        }

        /// <summary>
        /// Like InstallPackage, with --version and the version after the id, e.g. install Pkg.Id
        /// --version 1.2 --silent --accept-source-agreements.
        /// </summary>
        public static async Task<(int, string)> InstallPackageWithVersion(string packageId, string version)
        {
            return await ExecuteCommandAsync(WinGet, new ArgumentsBuilder().Add(InstallCommand).Add(packageId ?? string.Empty).Add(VersionArg).Add(version ?? string.Empty).Add(SilentArg).Add(AcceptAgreementsArg).Build());
        }

        /// <summary>
        /// Uninstalls a package by its identifier or name
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        public static async Task<(int, string)> UninstallPackage(string packageId)
        {
            // Mirrors InstallPackage with the uninstall verb and the same flags.
            return await ExecuteCommandAsync(WinGet, new ArgumentsBuilder().Add(UninstallCommand).Add(packageId ?? string.Empty).Add(SilentArg).Add(AcceptAgreementsArg).Build());
        }

        /// <summary>
        /// The codes are written as unsigned hex; unchecked casts reinterpret them as the signed
        /// ints reported as exit codes, so values with the high bit set match as negatives. Any
        /// unlisted code, including 0, maps to Internal Error.
        /// </summary>
        public static string GetErrorMessageByExitCode(int exitCode)
        {
            return exitCode switch
            {
                unchecked((int)0x8A15002B) => "No applicable update found",
                unchecked((int)0x8A150101) => "Application was currently running",
                unchecked((int)0x8A150102) => "Another installation was in progress",
                unchecked((int)0x8A150105) => "There's no more space on device",
                unchecked((int)0x8A150109) => "Restart your PC to finish installation",
                unchecked((int)0x8A15010B) => "Your PC will restart to finish installation",
                unchecked((int)0x8A150106) => "There's not enough memory available to install",
                unchecked((int)0x8A15010C) => "You cancelled the installation",
                unchecked((int)0x8A15010E) => "A higher version of this application is already installed",
                unchecked((int)0x8A15010D) => "Another version of this application is already installed",
                unchecked((int)0x8A150111) => "Application is currently in use by another application",
                unchecked((int)0x8A150113) => "Package not supported by the system",
                unchecked((int)0x8A15004F) => "The upgrade version is not newer than the installed version",
                unchecked((int)0x8A150014) => "No packages found",
                unchecked((int)0x8A150002) => "Invalid command line arguments",
                unchecked((int)0x8A150017) => "No manifest found matching the criteria",
                unchecked((int)0x8A150008) => "Downloading installer failed",
                unchecked((int)0x8A150010) => "None of the installers are applicable for the current system",
                _ => "Internal Error",
            };
        }

        /// <summary>
        /// Validation is off, so a nonzero exit code returns a result instead of throwing.
        /// IsSuccess holds exactly when the exit code is 0, and only the matching stream is
        /// returned, so text written to the other stream is dropped.
        /// </summary>
        private static async Task<(int, string)> ExecuteCommandAsync(string executable, string arguments)
        {
            StringBuilder standardOutput = new StringBuilder();
            StringBuilder standardError = new StringBuilder();

            // Execute command
            CliWrap.CommandResult result = await Cli.Wrap(executable)
                .WithArguments(arguments)
                .WithStandardOutputPipe(PipeTarget.ToStringBuilder(standardOutput))
                .WithStandardErrorPipe(PipeTarget.ToStringBuilder(standardError))
                .WithValidation(CommandResultValidation.None)
                .ExecuteAsync();

            return result.IsSuccess
                   ? (result.ExitCode, standardOutput.ToString())
                   : (result.ExitCode, standardError.ToString());
        }
    }
}
