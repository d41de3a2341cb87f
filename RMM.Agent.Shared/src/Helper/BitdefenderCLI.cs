/*
 * Downloads a vendor command-line tool for the current Windows architecture and drives it as a
 * child process to detect the endpoint agent, update it and install it. TryInitializeAsync is the
 * only way to build an instance. The private constructor fixes the working paths and creates the
 * folders, then the latest version string is fetched and the executable is downloaded into them.
 * DetectAsync, StartUpdateAsync and RunInstallerAsync all go through RunProcessAsync, which runs
 * that executable with one argument string and returns its standard output and exit code.
 * RunInstallerAsync also downloads and unpacks a ZIP into the installer folder, and Dispose
 * deletes that folder and releases the shared HttpClient.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using RMM.Agent.Shared.Helper.Bitdefender;

namespace RMM.Agent.Shared.Helper
{
    public class BitdefenderCLI : IDisposable
    {
        private const string BASE_URL_WIN = "https://download.bitdefender.com/SMB/RMM/Tools/Win/";
        private const string BASE_URL_LINUX = "https://download.bitdefender.com/SMB/RMM/Tools/Linux/";
        private const string BASE_URL_MAC = "https://download.bitdefender.com/SMB/RMM/Tools/Mac/";

        private const string WorkingFolder = "Bitdefender";
        private const string InstallerFolder = "Installer";

        private const string EPS_RMM = "eps.rmm.exe";
        private const string InstallerXML = "installer.xml";

        /// <summary>
        /// These paths are assigned only in SetupPaths, and only when running on Windows; every
        /// later file operation reads them.
        /// </summary>
        private string _workingDirectory;
        private string _installerDirectory;
        private string _installerXmlPath;
        private string _exePath;
        private bool _disposed = false;

        /// <summary>
        /// One client per instance, shared by the version fetch, the executable download and the
        /// installer download; Dispose(bool) disposes it.
        /// </summary>
        private readonly HttpClient _httpClient;

        /// <summary>
        /// Private, so instances come only from TryInitializeAsync, which completes setup by
        /// downloading the executable.
        /// </summary>
        private BitdefenderCLI()
        {
            _httpClient = new HttpClient();
            SetupPaths();
        }

        private void SetupPaths()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // The executable sits in the working folder and the installer files in its
                // Installer subfolder, so Dispose can delete the installer files and keep the
                // executable.
                _workingDirectory = Path.Combine("C:\\Windows\\TEMP\\RB", WorkingFolder);
                _installerDirectory = Path.Combine(_workingDirectory, InstallerFolder);
                _exePath = Path.Combine(_workingDirectory, EPS_RMM);
                _installerXmlPath = Path.Combine(_installerDirectory, InstallerXML);
            }

            try
            {
                Directory.CreateDirectory(_workingDirectory);
                Directory.CreateDirectory(_installerDirectory);
            }
            catch (Exception e)
            {
                throw new BitdefenderException(
                    "Failed to create the directory for the EPS.RMM file!",
                    e
                );
            }
        }

        /// <summary>
        /// Failure is reported by throwing BitdefenderException, never by returning null. The
        /// trimmed text of latest.dat becomes a path segment: for version V on a 64-bit system the
        /// executable comes from V/x64/ under the Windows base, and a 32-bit system uses Win32.
        /// </summary>
        public static async Task<BitdefenderCLI> TryInitializeAsync()
        {
            try
            {
                var epsRmm = new BitdefenderCLI();

                var versionResponse = await epsRmm._httpClient.GetStringAsync(
                    BASE_URL_WIN + "latest.dat"
                );
                string version = versionResponse.Trim();

                string archFolder = Environment.Is64BitOperatingSystem ? "x64" : "Win32";
                string downloadUrl = $"{BASE_URL_WIN}{version}/{archFolder}/eps.rmm.exe";

                await DownloadFileAsStream(epsRmm._httpClient, downloadUrl, epsRmm._exePath);

                return epsRmm;
            }
            catch (HttpRequestException http)
            {
                // Only an HttpRequestException from the version fetch arrives here unwrapped;
                // download failures come wrapped in a plain Exception and take the general branch
                // below.
                throw new BitdefenderException(
                    "Failed to download the EPS.RMM file!",
                    http
                );
            }
            catch (Exception ex)
            {
                throw new BitdefenderException(
                    "Failed to initialize EPS.RMM CLI!",
                    ex
                );
            }
        }

        /// <summary>
        /// Runs the executable from its own folder without a window and returns its standard output
        /// and exit code; standard error is read but discarded. Any failure, including a missing
        /// executable, is wrapped in BitdefenderException.
        /// </summary>
        private async Task<(string output, int exitCode)> RunProcessAsync(string args)
        {
            ThrowIfDisposed();
            try
            {
                using var process = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = _exePath,
                        WorkingDirectory = Path.GetDirectoryName(_exePath) ?? "",
                        Arguments = args,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true
                    }
                };
                process.Start();

                // Standard error is drained in parallel before standard output is awaited, so a
                // child that fills the error pipe cannot block while this side waits on the output
                // pipe.
                var errorTask = process.StandardError.ReadToEndAsync();
                var output = await process.StandardOutput.ReadToEndAsync();
                await errorTask;
                // WaitForExit blocks, so it runs on a pool thread; ExitCode is only readable after
                // the process has ended.
                await Task.Run(() => process.WaitForExit());

                return (output, process.ExitCode);
            }
            catch (Exception e)
            {
                throw new BitdefenderException(
                    "Failed to execute EPS.RMM CLI!",
                    e
                );
            }
        }

        /// <summary>
        /// Expects output of the form Status|CustomerId|GroupId|HardwareId. For example, X|C1|G1|H1
        /// gives CustomerId C1, GroupId G1 and HardwareId H1, and any fields past the fourth are
        /// ignored.
        /// </summary>
        public async Task<(DetectionResult detection, int exitCode)> DetectAsync()
        {
            var (output, exitCode) = await RunProcessAsync("-detect");

            string[] parts = output.Split('|');
            // Fewer than four fields, including empty output, is reported as NoDetection with
            // empty IDs, and the exit code is still passed through.
            if (parts.Length < 4)
            {
                return (
                    new DetectionResult
                    {
                        Status = DetectionStatus.NoDetection,
                        CustomerId = string.Empty,
                        GroupId = string.Empty,
                        HardwareId = string.Empty
                    },
                    exitCode
                );
            }

            // The parse result is ignored: text that is not a DetectionStatus name or number
            // leaves status at the enum's zero value.
            Enum.TryParse(parts[0], out DetectionStatus status);
            string customerId = parts[1];
            string groupId = parts[2];
            string hardwareId = parts[3];

            var detection = new DetectionResult
            {
                Status = status,
                CustomerId = customerId,
                GroupId = groupId,
                HardwareId = hardwareId
            };
            return (detection, exitCode);
        }

        /// <summary>
        /// Calls: -getLastUpdate -> if needed -startUpdate -> -detect
        /// Returns tuple: (DetectionStatus status, int flag)
        ///   flag = 1 => indicates agent was updated
        ///   flag = 2 => indicates update failed
        /// </summary>
        public async Task<(DetectionStatus status, int flag)> StartUpdateAsync()
        {
            // A flag of 0 means no update was attempted or an exception occurred; in both cases
            // the status is Incomplete.
            try
            {
                var (lastUpdateOutput, lastUpdateExitCode) = await RunProcessAsync("-getLastUpdate");
                // A Unix timestamp in seconds is expected. When it does not parse, the age check
                // is skipped and an update is always started.
                bool parsedSuccessfully = long.TryParse(lastUpdateOutput.Trim(), out long lastUpdateTimestamp);
                long nowUnixTimestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

                // 21600 seconds is six hours. A last update at 1,000,000 checked at 1,010,000 is
                // 10,000 seconds old and returns early, while a check at 1,030,000 finds it 30,000
                // seconds old and starts an update.
                if (parsedSuccessfully && (nowUnixTimestamp - lastUpdateTimestamp) < 21600)
                {
                    return (DetectionStatus.Incomplete, 0);
                }

                var (updateOutput, updateExitCode) = await RunProcessAsync("-startUpdate");
                if (updateExitCode != 0)
                {
                    return (DetectionStatus.Incomplete, 2);
                }

                // Detection runs only after a zero exit from -startUpdate, and its own exit code
                // is dropped.
                var (detectionResult, _) = await DetectAsync();
                return (detectionResult.Status, 1);
            }
            catch (Exception)
            {
                // Every exception, including ObjectDisposedException from RunProcessAsync, is
                // swallowed and reported as Incomplete with flag 0.
                return (DetectionStatus.Incomplete, 0);
            }
        }

        /// <summary>
        /// Extraction errors, a missing executable and an empty installer return false with exit
        /// code -1. Download and process failures remove the ZIP and throw BitdefenderException.
        /// </summary>
        public async Task<(bool success, int exitCode, string details)> RunInstallerAsync(
            string auth,
            string installLink,
            int packageI3D
        )
        {
            ThrowIfDisposed();
            // The name is per package ID, so different packages do not share a ZIP path.
            var zipFilePath = Path.Combine(_installerDirectory, $"BitdefenderPackage_{packageI3D}.zip");

            try
            {
                // 1) Download ZIP
                string encodedKey = auth.Replace("Authorization: Basic ", "").Trim();
                // The auth argument may be a full 'Authorization: Basic ' header line; only the
                // credential after that prefix is sent, so 'Authorization: Basic abc' and 'abc'
                // produce the same header.
                await DownloadFileAsStream(
                    _httpClient,
                    installLink,
                    zipFilePath,
                    new AuthenticationHeaderValue("Basic", encodedKey)
                );

                // 2) Extract & aggressively delete ZIP
                try
                {
                    ExtractAndDeleteZipFile(zipFilePath, _installerDirectory);
                }
                catch (Exception zipException)
                {
                    return (false, -1,
                        "Error during Bitdefender Installer Zip file extraction. " + zipException.Message);
                }

                // 3) Find the .exe
                string[] installFiles = Directory.GetFiles(_installerDirectory, "*.exe");
                // The search is not recursive, so an executable inside a ZIP subfolder is not
                // found; when there are several matches, only the first is used.
                if (installFiles.Length == 0)
                    return (false, -1, "No install files found.");

                string installFile = installFiles[0];

                // 4) Retry loop for file download completion
                int maxRetries = 6;
                // Checks up to seven times with six 5-second waits between them, so the installer
                // gets at most 30 seconds to exist with nonzero length.
                for (int retry = 0; retry <= maxRetries; retry++)
                {
                    var fileInfo = new FileInfo(installFile);
                    if (fileInfo.Exists && fileInfo.Length > 0)
                        break;

                    if (retry == maxRetries)
                        return (false, -1,
                            $"Failed to download installer or file is empty after {retry} retries.");

                    await Task.Delay(5000);
                }

                // 5) Check if we have an installerXml
                string output;
                int exitCode;

                // installer.xml is passed only when the ZIP placed it at the root of the installer
                // folder.
                if (File.Exists(_installerXmlPath))
                {
                    (output, exitCode) = await RunProcessAsync(
                        $"-runInstaller \"{installFile}\" -installerXml \"{_installerXmlPath}\"");
                }
                else
                {
                    (output, exitCode) = await RunProcessAsync($"-runInstaller \"{installFile}\"");
                }

                // Success needs both exit code 0 and output starting with 1|; exit code 0 with any
                // other output counts as failure.
                bool success = (exitCode == 0) && !string.IsNullOrEmpty(output) && output.StartsWith("1|");

                // Build details
                string details = output.Trim();
                if (success)
                {
                    var parts = details.Split('|');
                    // The fourth field is reported as the endpoint ID: output 1|a|b|E7 gives
                    // 'Endpoint ID: E7'.
                    if (parts.Length >= 4)
                        details = $"Installation successful. Endpoint ID: {parts[3]}";
                    else
                        details = "Installation successful, but endpoint ID format is unexpected.";
                }
                else if (exitCode == 112)
                {
                    // Exit code 112 is checked before the 0| prefix, so it takes precedence when
                    // both apply.
                    details = "Installation failed due to BEST installer error (possibly disk space).";
                }
                else if (output.StartsWith("0|"))
                {
                    details = "Installation completed but agent not detected afterwards.";
                }
                else
                {
                    details = $"Installation failed with exit code {exitCode}. Output: {output}";
                }

                return (success, exitCode, details);
            }
            catch (Exception ex)
            {
                // Cleanup any leftover .zip
                try
                {
                    // Removes a partial or unextracted ZIP; a failed delete must not hide the
                    // original exception.
                    if (File.Exists(zipFilePath))
                        File.Delete(zipFilePath);
                }
                catch
                {
                    // ignore
                }

                throw new BitdefenderException("Failed to run Bitdefender installer", ex);
            }
        }

        /// <summary>
        /// Unpacks every entry under outputDirectory, overwriting files of the same name, then
        /// tries to delete the ZIP. An archive with no entries throws InvalidDataException, which
        /// RunInstallerAsync turns into a false result.
        /// </summary>
        private static void ExtractAndDeleteZipFile(string zipFilePath, string outputDirectory)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
            {
                int entryCount = archive.Entries.Count;
                if (entryCount == 0)
                    throw new InvalidDataException("ZIP file is empty or contains no entries.");

                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // An entry resolving outside the output folder, such as ../x.exe, is rejected
                    // before anything is written for it. The trailing separator stops a sibling
                    // folder like InstallerX from passing the prefix test.
                    string target = Path.GetFullPath(Path.Combine(outputDirectory, entry.FullName));
                    if (!target.StartsWith(Path.GetFullPath(outputDirectory) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                        throw new IOException("Archive entry " + entry.FullName + " lies outside the installer folder.");
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // Entries with an empty Name are folder entries: the folder is created above
                    // and nothing is extracted.
                    if (entry.Name.Length > 0)
                        entry.ExtractToFile(target, true);
                }

                // Attempt final forced deletion (in case something holds a stale handle)
                try
                {
                    if (File.Exists(zipFilePath))
                        File.Delete(zipFilePath);
                }
                catch
                {
                    // ignore
                }
            }
        }

        /// <summary>
        /// Streams the body to destination.temp and renames it into place only after the copy
        /// completes, so destinationPath never receives a partial download from this call. Any
        /// failure deletes the temp file and rethrows as a plain Exception carrying the cause.
        /// </summary>
        private static async Task DownloadFileAsStream(
            HttpClient client,
            string downloadUrl,
            string destinationPath,
            AuthenticationHeaderValue authHeader = null)
        {
            string tempFilePath = destinationPath + ".temp";

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, downloadUrl))
                {
                    if (authHeader != null)
                        request.Headers.Authorization = authHeader;

                    // ResponseHeadersRead returns once the headers arrive, so the body is copied
                    // straight to disk instead of being buffered in memory; a non-success status
                    // throws before the temp file is created.
                    using (var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
                    {
                        response.EnsureSuccessStatusCode();
                        using (var fileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                        using (var downloadStream = await response.Content.ReadAsStreamAsync())
                        {
                            await downloadStream.CopyToAsync(fileStream);
                        }
                    }
                }

                // Rename temp -> final
                if (File.Exists(destinationPath))
                    File.Delete(destinationPath);
                // File.Move fails when the target exists, hence the delete just before it.
                File.Move(tempFilePath, destinationPath);
            }
            catch (Exception ex)
            {
                if (File.Exists(tempFilePath))
                    File.Delete(tempFilePath);
                throw new Exception("Failed to download file: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Guards the members that start processes or touch the folders; StartUpdateAsync turns
        /// this exception into an Incomplete result.
        /// </summary>
        private void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(BitdefenderCLI));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag makes repeated calls no-ops. Only an explicit Dispose releases the HttpClient
        /// and recursively deletes the installer folder; the executable in the working folder
        /// stays.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                // Dispose managed resources
                _httpClient.Dispose();
                // Cleanup installer folder if it exists
                try
                {
                    if (Directory.Exists(_installerDirectory))
                        Directory.Delete(_installerDirectory, true);
                }
                catch { /* Ignore cleanup errors */ }
            }
            _disposed = true;
        }

        ~BitdefenderCLI()
        {
            Dispose(false);
        }
    }
}
