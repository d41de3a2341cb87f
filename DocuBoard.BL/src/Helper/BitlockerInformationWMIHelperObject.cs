/*
 * Holds three lists of BitLocker data transfer objects: information records to save, newly
 * inventoried information records, and key protector records to save.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using System.Collections.Generic;

namespace DocuBoard.BL.Helper
{
	public class BitlockerInformationWMIHelperObject
	{
		/// <summary>
		/// Each list starts empty, not null, so callers can add to it at once; the public setters
		/// still allow replacing a list, even with null.
		/// </summary>
		public BitlockerInformationWMIHelperObject()
		{
			this.BitlockerInformationToSave = new List<AssetManagementBitlockerInformationDTO>();
			this.NewInventoriedBitlockerInformation = new List<AssetManagementBitlockerInformationDTO>();
			this.BitlockerInformationKeyProtectorsToSave = new List<AssetManagementBitlockerInformationKeyProtectorDTO>();
		}

		public List<AssetManagementBitlockerInformationDTO> BitlockerInformationToSave { get; set; }

		public List<AssetManagementBitlockerInformationDTO> NewInventoriedBitlockerInformation { get; set; }

		public List<AssetManagementBitlockerInformationKeyProtectorDTO> BitlockerInformationKeyProtectorsToSave { get; set; }
	}
}
