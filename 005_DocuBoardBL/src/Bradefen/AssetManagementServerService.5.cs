using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PhysicalDisk;
using TaldaLia.Bradefen.WebServices.Messages;
using Bradefen.BL.Shared;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Storage;
using Bradefen.Interfaces.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using Bradefen.Interfaces.Storage;
using DocuBoard.BL.Core.Services.Security.Antivirus;
using DocuBoard.BL.Core.Services.Security.Availability;
using DocuBoard.BL.Core.Services.Security.Availability.Hard;
using DocuBoard.BL.Services.Interfaces;
using DocuBoard.BL.Utilities;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Security.Antivirus;
using DocuBoard.Contracts.Security.Availability.Hard;
using DocuBoard.DataObjects;
using DocuBoard.DataObjects.Contracts.Inventory;
using DocuBoard.DataObjects.Inventory;
using DocuBoard.DataObjects.Inventory.Security.Antivirus;
using DocuBoard.DataObjects.Nexthink.Local;
using DocuBoard.Deployment.Util;
using DocuBoard.Inventory.Esx;
using DocuBoard.Inventory.Metering;
using DocuBoard.Inventory.Wmi;
using log4net;
using Newtonsoft.Json.Linq;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using GarteRex.Common.Localization;
using GarteRex.Security.Common;
using GarteRex.Security.Common.Objects.Security;
using GarteRex.Common;
using GarteRex.Common.Objects;
using IAssetManagementServerService = DocuBoard.Contracts.Bradefen.IAssetManagementServerService;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
    }
}
