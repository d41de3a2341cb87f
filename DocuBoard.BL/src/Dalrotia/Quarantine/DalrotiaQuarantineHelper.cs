/*
 * Reads, deletes and decrypts files in the Dalrotia antivirus quarantine folder of a remote
 * machine, reached through a path built from a device address. LoadData and DeleteQuarantineFiles
 * each open an impersonation scope with the stored login data and resolve the machine's C root
 * through Utility.GetTargetCPath. They touch files under that root only while the scope is open.
 * LoadData lists the quarantine folder and, for each file, parses the virus name and the original
 * path out of the file's leading bytes. Outcomes are returned as Result objects rather than
 * thrown.
 */
namespace DocuBoard.BL.Dalrotia.Quarantine
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;

    using DocuBoard.Common.Helper;
    using DocuBoard.DataObjects.Entities;
    using DocuBoard.Inventory.Common;
    using DocuBoard.Logging;

    using Utility = DocuBoard.BL.Utilities.Utility;

    #endregion

    public class DalrotiaQuarantineHelper
    {
        /// <summary>
        /// Address passed to Utility.GetTargetCPath to find the remote root of drive C.
        /// </summary>
        private readonly string _deviceIpOrHostname;

        /// <summary>
        /// Credentials used for impersonation; may be null, in which case null domain, user and
        /// password are passed on.
        /// </summary>
        private readonly ActiveDirectoryLoginData _loginData;

        public DalrotiaQuarantineHelper(string deviceIpOrHostname, ActiveDirectoryLoginData loginData)
        {
            this._deviceIpOrHostname = deviceIpOrHostname;
            this._loginData = loginData;
        }

        /// <summary>
        /// Returns an error on the first failing step: impersonation, path lookup or parsing of any
        /// single file. One bad file therefore yields no list at all. Exceptions, including a
        /// quarantine file without the expected marker, become an error result.
        /// </summary>
        public async Task<Result<ObservableCollection<DalrotiaQuarantineFile>>> LoadData()
        {
            using (var impersonator = new RemoteImpersonatorBase())
            {
                var impersonateResult = impersonator.Impersonate(this._loginData?.Domain, this._loginData?.Username, this._loginData?.Password);
                if (impersonateResult.IsError)
                {
                    return Result<ObservableCollection<DalrotiaQuarantineFile>>.AsError(impersonateResult.Message);
                }

                try
                {
                    var targetCPath = await Utility.GetTargetCPath(this._deviceIpOrHostname);
                    if (targetCPath.IsError)
                    {
                        return Result<ObservableCollection<DalrotiaQuarantineFile>>.AsError(targetCPath.Message);
                    }

                    // CreationTime holds the file's last write time. The listing is materialized
                    // with ToList, so the loop below updates the same objects that go into the
                    // returned collection.
                    var files = Directory.GetFiles($@"{targetCPath.Data.TargetPath}ProgramData\Dalrotia\Antivirus\Quarantine\").Select((x) => new DalrotiaQuarantineFile
                                                                                         {
                                                                                             QuarantineFilePath = Path.GetFullPath(x),
                                                                                             CreationTime = File.GetLastWriteTime(x)
                                                                                         }).ToList();

                    foreach (var f in files)
                    {
                        var fileInfoResult = await GetOriginPathFromQua(f, targetCPath.Data.TargetPath);
                        if (fileInfoResult.IsError)
                        {
                            return Result<ObservableCollection<DalrotiaQuarantineFile>>.AsError(fileInfoResult.Message);
                        }
                    }

                    return Result<ObservableCollection<DalrotiaQuarantineFile>>.AsSuccess(new ObservableCollection<DalrotiaQuarantineFile>(files));
                }
                catch (Exception e)
                {
                    return Result<ObservableCollection<DalrotiaQuarantineFile>>.FromException(e);
                }
            }
        }

        private async Task<Result> GetOriginPathFromQua(DalrotiaQuarantineFile fileInfo, string targetCPath)
        {
            // Every ":\" in the path is replaced by the target root followed by "C", rewriting a
            // drive-letter form of the path into one under the remote root.
            var filePath = Regex.Replace(fileInfo.QuarantineFilePath, @":\\", $"{targetCPath}C");

            fileInfo.VirusName = await this.GetVirusNameFromQuarantineData(filePath);

            fileInfo.OriginFilePath = await this.GetFilePathFromQuarantineData(filePath);

            return Result.AsSuccess();
        }

        /// <summary>
        /// Reads the first 1536 UTF-16 characters (3072 bytes); a shorter file leaves the rest as
        /// '\0'. At least one "Data_P1" marker, in any case, must appear in that span, or indexing
        /// the split result throws.
        /// </summary>
        private async Task<string> GetFilePathFromQuarantineData(string filePath)
        {
            char[] fileChars = new char[1536];
            int read;
            using (var sr = new StreamReader(filePath, Encoding.Unicode)) // UTF-16LE Encoding
            {
                read = await sr.ReadBlockAsync(fileChars, 0, fileChars.Length);
            }

            var content = new string(fileChars);

            var output = Regex.Split(content, "Data_P1", RegexOptions.IgnoreCase)[1];

            // With a single marker, the part removed from the end is everything after the marker.
            // What remains is the text up to and including the marker, so the two characters kept
            // are "P1", which are placed before the path text.
            var localPath = content.Substring(0, content.Length - output.Length);
            localPath = localPath.Substring(localPath.Length - 2);

            output = localPath + output;
            output = Regex.Split(output ?? string.Empty, @"\u0003", RegexOptions.IgnoreCase).FirstOrDefault()?
                         .Trim();
            output = Regex.Split(output ?? string.Empty, @"\]", RegexOptions.IgnoreCase).FirstOrDefault()?
                         .Trim();

            output = Regex.Match(output ?? string.Empty, @"(?<=:+).*").Value;
            return output;
        }

        private async Task<string> GetVirusNameFromQuarantineData(string filePath)
        {
            // Only the first 512 bytes are read, each as one char.
            char[] chars = new char[512];

            // ISO-8859-1 maps every byte to one char in 0–255, so non-ASCII bytes survive as
            // characters above 0x7F.
            using (var sr = new StreamReader(filePath, Encoding.GetEncoding("ISO-8859-1")))
            {
                var read = await sr.ReadBlockAsync(chars, 0, chars.Length);
            }

            var output = new string(chars);
            // Drops backslashes and null chars, keeps the text before the first "Data_P" and then
            // before the first "]". It returns the first run of characters above 0x7F, or an empty
            // string if there is none.
            output = output.Replace(@"\", string.Empty);
            output = output.Replace("\0", string.Empty);
            output = Regex.Split(output, "Data_P", RegexOptions.IgnoreCase).FirstOrDefault();
            output = output?.Split(new string[] { @"]" }, StringSplitOptions.None).FirstOrDefault()
                         ?.Trim();
            output = Regex.Match(output ?? string.Empty, @"([^\x00-\x7F]+)").Value;
            return output;
        }

        /// <summary>
        /// A null list succeeds without impersonating. Paths get the same rewrite as in
        /// GetOriginPathFromQua, and missing files are skipped. The first delete failure returns
        /// its message, leaving the files deleted before it removed.
        /// </summary>
        public async Task<Result> DeleteQuarantineFiles(List<string> filePaths)
        {
            if (filePaths == null)
            {
                return Result.AsSuccess();
            }

            using (var impersonator = new RemoteImpersonatorBase())
            {
                var impersonateResult = impersonator.Impersonate(this._loginData?.Domain, this._loginData?.Username, this._loginData?.Password);
                if (impersonateResult.IsError)
                {
                    return Result<ObservableCollection<DalrotiaQuarantineFile>>.AsError(impersonateResult.Message);
                }

                var targetCPath = await Utility.GetTargetCPath(this._deviceIpOrHostname);
                if (targetCPath.IsError)
                {
                    {
                        return Result<ObservableCollection<DalrotiaQuarantineFile>>.AsError(targetCPath.Message);
                    }
                }

                filePaths = filePaths.Select(x => Regex.Replace(x, @":\\", $"{targetCPath.Data.TargetPath}C")).ToList();

                foreach (var f in filePaths)
                {
                    try
                    {
                        if (File.Exists(f))
                        {
                            File.Delete(f);
                        }
                    }
                    catch (Exception e)
                    {
                        return Result.AsError(e.Message);
                    }
                }
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Runs outside any impersonation scope, so sourcePath must be reachable under the caller's
        /// own identity. Exceptions from the decryptor are logged and returned as an error result.
        /// </summary>
        public async Task<Result> DecryptVirus(string sourcePath, FileStream destinationStream, IProgress<int> progress = null)
        {
            try
            {
                await new DalrotiaQuarantineDecryptor().DecryptVirus(sourcePath, destinationStream, progress);
                return Result.AsSuccess();
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(nameof(DecryptVirus), e);
                return Result.FromException(e);
            }
        }
    }
}
