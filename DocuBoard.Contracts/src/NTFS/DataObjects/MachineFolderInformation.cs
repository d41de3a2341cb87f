/*
 * Pairs a machine name with the list of folder information records gathered for it.
 */
using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.Contracts.NTFS.DataObjects
{
    public class MachineFolderInformation : BaseDTO
    {
        private string machineName;

        /// <summary>
        /// The list is null until a caller assigns one; it is never created here.
        /// </summary>
        private List<AssetManagementFolderInformationDTO> folderInformationList;

        public string MachineName
        {
            get { return this.machineName; }
            set { this.machineName = value; }
        }

        public List<AssetManagementFolderInformationDTO> FolderInformationList
        {
            get { return this.folderInformationList; }
            set { this.folderInformationList = value; }
        }
    }
}
