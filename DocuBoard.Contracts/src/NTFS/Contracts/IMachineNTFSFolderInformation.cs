using DocuBoard.Common.Helper;
using DocuBoard.Contracts.NTFS.DataObjects;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.NTFS.Contracts
{
   /// <summary>
   /// Results are nested, so the whole call can fail or a single machine can fail while others
   /// report.
   /// </summary>
   public interface IMachineNTFSFolderInformation
    {
        /// <summary>
        /// Get Shared Folders By Machines
        /// </summary>
        /// <param name="ntfsFolderFilter"></param>
        /// <param name="progress"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        Task<Result<List<Result<MachineFolderInformation>>>>
            GetSharedFoldersByMachinesAsync(SearchNTFSFolderFilter ntfsFolderFilter,
            IProgress<string> progress,
            CancellationToken token);
    }
}
