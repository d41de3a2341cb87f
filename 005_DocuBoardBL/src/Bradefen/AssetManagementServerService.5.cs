using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PhysicalDisk;
using TaldaLia.Bradefen.WebServices.Messages;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using DocuBoard.BL.Utilities;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.DataObjects;
using DocuBoard.Deployment.Util;
using log4net;
using Newtonsoft.Json.Linq;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using GarteRex.Common;
using IAssetManagementServerService = DocuBoard.Contracts.Bradefen.IAssetManagementServerService;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
    }
}
