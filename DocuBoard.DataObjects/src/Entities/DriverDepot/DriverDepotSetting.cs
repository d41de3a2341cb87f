using System;
using System.IO;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol;

namespace DocuBoard.DataObjects.Entities.DriverDepot
{
    /// <summary>
    /// The stored settings of the driver depot: the repository's protocol and where files are cached
    /// on this machine.
    /// </summary>
    public class DriverDepotSetting : ILocalInformation
    {
        public IDriverDepotBaseProtocol Protocol { get; set; }

        /// <summary>
        /// The local cache folder (created when missing): %ProgramData%\DocuBoard\DriverDepot.
        /// </summary>
        public string GetLocalCachePath()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DocuBoard", "DriverDepot");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
