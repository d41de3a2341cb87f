using System.IO;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;

namespace DocuBoard.BL.Utilities
{
    public static class Utility
    {
        /// <summary>
        /// The root of drive C of a device: C:\ on this machine, the administrative share \\device\C$\
        /// elsewhere; an error when that path cannot be reached.
        /// </summary>
        public static async Task<Result<TargetCPath>> GetTargetCPath(string deviceIpOrHostname)
        {
            if (string.IsNullOrWhiteSpace(deviceIpOrHostname))
            {
                return Result<TargetCPath>.AsError("Es wurde kein Gerät angegeben.");
            }

            var isLocal = await DocuBoard.Common.Utilities.Utility.IsLocalMachineAsync(deviceIpOrHostname);
            var path = isLocal ? @"C:\" : $@"\\{deviceIpOrHostname}\C$\";
            var reachable = await Task.Run(() => Directory.Exists(path));

            return reachable
                ? Result<TargetCPath>.AsSuccess(new TargetCPath { TargetPath = path })
                : Result<TargetCPath>.AsError($"Der Pfad {path} ist nicht erreichbar.");
        }
    }

    /// <summary>
    /// Where drive C of a device is reached from here; TargetPath ends with a backslash.
    /// </summary>
    public class TargetCPath
    {
        public string TargetPath { get; set; }
    }
}
