/*
 * Gathers data for documentation pages: fields of the default mandator, and per-customer SNMP
 * device lists, SNMP device comments and switch port rows. Each mandator getter calls
 * GetAllMandatoryExtended on its own, takes the first record with Default == 1, and returns one
 * field or an error Result. The SNMP device list is fetched by customer, its names are normalised
 * in place, and it is then passed through LoadNotes. SNMP comments are loaded first and then
 * joined by I3D to the devices they refer to. Switches become one dynamic row per port, returned
 * as plain objects.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Controls.Documentation;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using System.Collections.Generic;
using System.Dynamic;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// If loading fails, the error is the localized message, the separator and the service
        /// message. If no record has Default == 1, the error is NoDefaultMandator. Otherwise the
        /// Mandator string is returned and implicitly converted into a success Result.
        /// </summary>
        private async Task<Result<string>> GetMandatorName()
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            // The null-conditional makes a null Data list end in the no-default error rather than
            // an exception; if several records carry Default == 1, the first in service order is
            // used.
            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<string>.AsError(StringTable.NoDefaultMandator());
            }

            return mandatoryDto.Mandator;
        }

        /// <summary>
        /// Uses the same lookup and error handling as GetMandatorName; alternativeLogo true yields
        /// PictureTwo, false yields PictureOne.
        /// </summary>
        private async Task<Result<byte[]>> GetMandatorLogo(bool alternativeLogo)
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<byte[]>.AsError(StringTable.NoDefaultMandator());
            }

            return alternativeLogo ? mandatoryDto.PictureTwo : mandatoryDto.PictureOne;
        }

        /// <summary>
        /// Uses the same lookup as GetMandatorName and returns Address; each getter calls
        /// GetAllMandatoryExtended again, so reading several mandator fields issues that call once
        /// per field.
        /// </summary>
        private async Task<Result<string>> GetMandatorAddress()
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<string>.AsError(StringTable.NoDefaultMandator());
            }

            return mandatoryDto.Address;
        }

        /// <summary>
        /// Uses the same lookup and errors as GetMandatorName; returns Telephone.
        /// </summary>
        private async Task<Result<string>> GetMandatorPhone()
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<string>.AsError(StringTable.NoDefaultMandator());
            }

            return mandatoryDto.Telephone;
        }

        /// <summary>
        /// Uses the same lookup and errors as GetMandatorName; returns Mail.
        /// </summary>
        private async Task<Result<string>> GetMandatorMail()
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<string>.AsError(StringTable.NoDefaultMandator());
            }

            return mandatoryDto.Mail;
        }

        /// <summary>
        /// Uses the same lookup and errors as GetMandatorName; returns Homepage.
        /// </summary>
        private async Task<Result<string>> GetMandatorWebsite()
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<string>.AsError(StringTable.NoDefaultMandator());
            }

            return mandatoryDto.Homepage;
        }

        /// <summary>
        /// Uses the same lookup and errors as GetMandatorName; returns the first bank's IBAN field.
        /// </summary>
        private async Task<Result<string>> GetMandatorIban()
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<string>.AsError(StringTable.NoDefaultMandator());
            }

            return mandatoryDto.BankOneIBAN;
        }

        /// <summary>
        /// Uses the same lookup and errors as GetMandatorName; returns the first bank's BIC field.
        /// </summary>
        private async Task<Result<string>> GetMandatorBic()
        {
            var mandatoryResult = await IoC.Get<IMandatoryService>().GetAllMandatoryExtended();

            if (mandatoryResult.IsError)
            {
                return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + StringTable.ErrorSeparator() + mandatoryResult.Message);
            }

            var mandatoryDto = mandatoryResult.Data?.FirstOrDefault(x => x.Default == 1);
            if (mandatoryDto == null)
            {
                return Result<string>.AsError(StringTable.NoDefaultMandator());
            }

            return mandatoryDto.BankOneBIC;
        }

        private async Task<Result<List<object>>> GetSnmpDevices(int customerI3D)
        {
            // The customer id is boxed to int? and wrapped into a one-element list to fit the
            // filter's CustomerI3Ds type; LoadInfo is left at its defaults.
            var snmpsResult = await IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest()
            {
                Filter = new Bradefen.Interfaces.Monitoring.Nable.Assets.AssetManagementSNMPDetailFilter()
                {
                    CustomerI3Ds = ((int?)customerI3D).ObjectToList(),
                },
                LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            });

            if (snmpsResult.IsError)
            {
                return Bradefen.Interfaces.BL.Result<List<object>>.AsError(snmpsResult.Message);
            }

            // The DTOs are changed in place, so the adjusted names and types are what LoadNotes
            // and the caller receive.
            foreach (var snmpDto in snmpsResult.Data)
            {
                // Examples: custom "Core-UPS" with DeviceName "APC1" gives "Core-UPS"; a blank
                // custom name with "APC1" keeps "APC1"; a blank custom name with a blank
                // DeviceName gives the localized "name not available" text.
                if (!string.IsNullOrWhiteSpace(snmpDto.CustomDeviceName))
                    snmpDto.DeviceName = snmpDto.CustomDeviceName;
                else if (string.IsNullOrWhiteSpace(snmpDto.DeviceName))
                    snmpDto.DeviceName = LocalizedStrings.DocumentationPageLogic_GetSnmpDevices_GerätenameNichtVorhanden;

                // DeviceType is replaced only by a non-blank custom type; unlike the name, a blank
                // type gets no placeholder.
                if (!string.IsNullOrWhiteSpace(snmpDto.CustomDeviceType))
                    snmpDto.DeviceType = snmpDto.CustomDeviceType;
            }

            // The list is cast to object to match LoadNotes' parameter, together with the
            // SNMP-detail object kind and the customer.
            var data = await LoadNotes(snmpsResult.Data.Cast<object>().ToList(), BradefenObjectKindNumeric.AssetManagementSnmpDetail, customerI3D);
            return Bradefen.Interfaces.BL.Result<List<object>>.AsSuccess(data);
        }

        private async Task<Result<List<object>>> GetSnmpDeviceComments(int customerI3D)
        {
            // Comments are limited to this customer and to the SNMP-detail object kind, so every
            // ObjectI3D here refers to an SNMP device.
            var commentResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementCommentFilter
            {
                CustomerI3D = customerI3D,
                ObjectKind = (int)BradefenObjectKindNumeric.AssetManagementSnmpDetail
            });

            if (commentResult.IsError)
            {
                return Bradefen.Interfaces.BL.Result<List<object>>.AsError(commentResult.Message);
            }

            // Only the devices named by the comments are requested; Distinct means two comments on
            // one device add its I3D once.
            var snmpsResult = await IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest()
            {
                Filter = new Bradefen.Interfaces.Monitoring.Nable.Assets.AssetManagementSNMPDetailFilter()
                {
                    CustomerI3Ds = ((int?)customerI3D).ObjectToList(),
                    I3Ds = commentResult.Data.Result.Select(x => x.ObjectI3D).Distinct().ToList()
                },
                LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            });

            if (snmpsResult.IsError)
            {
                return Bradefen.Interfaces.BL.Result<List<object>>.AsError(snmpsResult.Message);
            }

            // One model per comment, in comment order. The name falls back from CustomDeviceName
            // to DeviceName to a localized "unknown SNMP device" text. The ?? operator skips only
            // null, so an empty CustomDeviceName is used as it is, unlike the whitespace check in
            // GetSnmpDevices.
            var data = commentResult.Data.Result.Select(x => new AssetManagementCommentModel(x, snmpsResult.Data.FirstOrDefault(y => y.I3D == x.ObjectI3D)?.CustomDeviceName ?? snmpsResult.Data
                .FirstOrDefault(y => y.I3D == x.ObjectI3D)?.DeviceName ?? LocalizedStrings.DocumentationPageLogic_GetSnmpDeviceComments_UnbekanntesSNMPGerät
            )).Cast<object>().ToList();

            return Bradefen.Interfaces.BL.Result<List<object>>.AsSuccess(data);
        }

        private async Task<Result<List<object>>> GetSwitches(int customerI3D)
        {
            // LoadAllInformation is set so that each switch comes with its Ports, which the loop
            // below reads.
            var result = await IoC.Get<IAssetManagementNetworkService>().GetSwitchesByFilter(new AssetManagementSwitchFilter()
            {
                CustomerI3Ds = customerI3D.ObjectToList(),
                LoadAllInformation = true
            });

            if (result.IsError)
            {
                return Bradefen.Interfaces.BL.Result<List<object>>.AsError(result.Message);
            }

            // ExpandoObject rows let each port become a flat record with Name, PortID, PortType,
            // DeviceName and VLans without a dedicated class.
            var data = new List<dynamic>();

            foreach (var switchDTO in result.Data)
            {
                // A switch with no ports adds no rows, so it does not appear in the output at all.
                for (int i = 0; i < switchDTO.Ports.Count; i++)
                {
                    dynamic expando = new ExpandoObject();
                    var port = new SwitchPortModel(switchDTO.Ports[i]);

                    // Only the first port row carries the switch name; for a switch "SW1" with
                    // three ports the Name column reads "SW1", "", "".
                    if (i == 0)
                        expando.Name = switchDTO.Name;
                    else
                        expando.Name = string.Empty;

                    // PortID is read through SwitchPortModel, which wraps the port DTO.
                    expando.PortID = port.PortID;
                    // The port type is stored as its string form.
                    expando.PortType = port.Type.ToString();

                    // A port with no attached device gets an empty DeviceName instead of null.
                    if (port.Device != null)
                        expando.DeviceName = port.Device.DeviceName;
                    else
                        expando.DeviceName = string.Empty;

                    var vLanNames = new List<string>();

                    // Explicit VLans take priority. PortBasedVLan is used only when VLans is null
                    // or empty, and with neither the column is empty; for example VLans "Mgmt" and
                    // "Guest" give "Mgmt, Guest".
                    if (port.VLans.EmptyIfNull().Any())
                    {
                        foreach (TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO vLanDTO in port.VLans)
                        {
                            vLanNames.Add(vLanDTO.Name);
                        }
                    }
                    else if (port.PortBasedVLan != null)
                    {
                        vLanNames.Add(port.PortBasedVLan.Name);
                    }
                    expando.VLans = string.Join(", ", vLanNames);

                    data.Add(expando);
                }
            }

            // The dynamic rows are cast to object so they fit the shared Result<List<object>>
            // return type.
            return Bradefen.Interfaces.BL.Result<List<object>>.AsSuccess(data.Cast<object>().ToList());
        }
    }
}
