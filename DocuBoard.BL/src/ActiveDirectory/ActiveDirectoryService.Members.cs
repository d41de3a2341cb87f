using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Threading.Tasks;
using DocuBoard.Contracts.ActiveDirectory.DataObjects;
using log4net;

namespace DocuBoard.BL.ActiveDirectory
{
    public partial class ActiveDirectoryService
    {
        private static readonly ILog SLog = LogManager.GetLogger(typeof(ActiveDirectoryService));

        /// <summary>
        /// SIDs already resolved to their distinguishedName.
        /// </summary>
        private readonly Dictionary<string, string> _sidToDistinguishedName = new Dictionary<string, string>();
    }

    /// <summary>
    /// Searches that read whole object classes from the directory.
    /// </summary>
    public static class SearchModel
    {
        /// <summary>
        /// Every computer the searcher finds, with its common name, operating system and DNS host name.
        /// </summary>
        public static Task<List<ActiveDirectoryComputerSearch>> AllComputers(DirectorySearcher searcher)
        {
            return Task.Run(() =>
            {
                var computers = new List<ActiveDirectoryComputerSearch>();
                using (var results = searcher.FindAll())
                {
                    foreach (SearchResult result in results)
                    {
                        computers.Add(new ActiveDirectoryComputerSearch
                        {
                            DisplayName = FirstValue(result, ActiveDirectoryAttributes.CommonName),
                            OperatingSystem = FirstValue(result, ActiveDirectoryAttributes.OperatingSystem),
                            HostName = FirstValue(result, ActiveDirectoryAttributes.DNSHostName)
                        });
                    }
                }

                return computers;
            });
        }

        private static string FirstValue(SearchResult result, string attribute) =>
            result.Properties.Contains(attribute) && result.Properties[attribute].Count > 0
                ? Convert.ToString(result.Properties[attribute][0])
                : null;
    }

    /// <summary>
    /// A directory search that failed; the message is already localized.
    /// </summary>
    public class ActiveDirectoryServiceException : Exception
    {
        public ActiveDirectoryServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
