/*
 * Base for the catalog and structure info classes, holding a list of wizard mapping entries behind
 * a plain property. The list is never created here, so it stays null until a caller assigns one.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Enums;
using DocuBoard.DataObjects.Enums;
using System.Collections.Generic;

namespace DocuBoard.Contracts.ActiveDirectory.DataObjects
{
    public class ActiveDirectoryInfo
    {
        #region Private Properties

        private List<AssetManagementWizardMappingDTO> lstPropertyKeyValueCollection;

        #endregion Private Properties


        public List<AssetManagementWizardMappingDTO> LstPropertyKeyValueCollection
        {
            get { return lstPropertyKeyValueCollection; }

            set
            {
                lstPropertyKeyValueCollection = value;
            }
        }
    }
}
