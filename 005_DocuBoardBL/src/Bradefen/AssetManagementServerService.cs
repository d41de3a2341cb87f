using AutoMapper;
using BradefenCore.Basic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Core.Data;
using Bradefen.Core.Data.ClientContext;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.DbModel;
using Bradefen.DbModel.Monitoring.ActiveDirectory;
using Bradefen.Error.Helper;
using Bradefen.Helper;
using Bradefen.Host.RestRequests;
using Bradefen.Host.WebApi;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utils;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.DTO;
using GarteRex.MVVM.Framework.Transaction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        public async Task<Result<List<AssetManagementLocalGroupDTO>>> GetLocalGroupListByFilter(AssetManagementLocalGroupFilter filter)
        {
            var result = new Result<List<AssetManagementLocalGroupDTO>>();

            try
            {
                // A filter field that is null adds no restriction; 1 == 1 keeps each clause inside
                // the single query expression. An empty Name matches only groups whose Name is
                // null. Any other Name is a trimmed, lower-cased substring match, so " Admin "
                // finds "Administrators".
                var localGroups = await new ServiceTransaction().GetRecordsAsync<AssetManagementLocalGroupModel>(predicate: p =>
                    (filter.ServerId != null ? p.ServerId == filter.ServerId.Value : 1 == 1)
                    && (filter.Name != null ? (string.IsNullOrEmpty(filter.Name) ? p.Name == null : p.Name.Trim().ToLower().Contains(filter.Name.Trim().ToLower())) : 1 == 1)
                    && (filter.Id != null ? p.Id == filter.Id.Value : 1 == 1));

                // Success is set only when the query returns a list, and an empty list also counts
                // as success. A null list leaves Success at its default with no Message.
                if (localGroups != null)
                {
                    result.ResultValue = localGroups.Select(p => new AssetManagementLocalGroupDTO(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the local Groups.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result> DeleteLocalGroupListByFilter(AssetManagementLocalGroupFilter filter)
        {
            var result = new Result();

            try
            {
                // This is the same predicate as in GetLocalGroupListByFilter. With every filter
                // field null it matches every local group, and all of them are deleted.
                var localGroups = await new ServiceTransaction().GetEntities<AssetManagementLocalGroupModel>(predicate: p =>
                    (filter.ServerId != null ? p.ServerId == filter.ServerId.Value : 1 == 1)
                    && (filter.Name != null ? (string.IsNullOrEmpty(filter.Name) ? p.Name == null : p.Name.Trim().ToLower().Contains(filter.Name.Trim().ToLower())) : 1 == 1)
                    && (filter.Id != null ? p.Id == filter.Id.Value : 1 == 1));

                if (localGroups != null)
                {
                    // Reading and deleting use two separate ServiceTransaction instances. The
                    // delete is given a ClientContext created without a user ID.
                    await new ServiceTransaction().DeleteAsync<AssetManagementLocalGroupModel>(true, context: new ClientContext(), tables: localGroups.ToArray());
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                // Only Exception is set on failure here; Message stays empty.
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }


        public async Task<Result<AssetManagementLocalGroupDTO>> SaveOrUpdateLocalGroup(AssetManagementLocalGroupDTO localGroup)
        {
            var result = new Result<AssetManagementLocalGroupDTO>();

            try
            {
                var asset = localGroup.CreateModelObject();
                // This context carries the current user ID. The DNS, Exchange, printer and device
                // saves instead pass a ClientContext without one and stamp ModifiedBy on the
                // record themselves.
                var context = new ClientContext(UserContext.Current.CurrentUserID);

                // Only ID 0 counts as new. Any other value, including a negative one, goes to
                // UpdateAsync. The DNS, Exchange, printer and device saves below use ID <= 0
                // instead.
                if (localGroup.ID == 0)
                {
                    await new ServiceTransaction().InsertAsync(asset, true, context);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(asset, asset.ID, true, context);
                }

                // The DTO is built from the same model object that was handed to the insert or
                // update; the record is not read back.
                result.ResultValue = new AssetManagementLocalGroupDTO(asset);
                result.Success = true;
            }
            catch (Exception e)
            {
                result.Message = "Error saving the local Group.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        /// <summary>
        /// Every non-null field of the filter must match. LocalGroupName follows the local group
        /// Name rule: an empty string matches a null name, and anything else is a trimmed,
        /// lower-cased substring match.
        /// </summary>
        public async Task<Result<List<AssetManagementLocalGroupAssignedDTO>>> GetLocalGroupAssignmentsByFilter(LocalGroupAssignedFilter filter)
        {
            var result = new Result<List<AssetManagementLocalGroupAssignedDTO>>();

            // With a using declaration, the transaction and its current-user context are disposed
            // only when the method returns. That is after the awaited query and the mapping have
            // both finished.
            using var transaction = new ServiceTransaction() { ObjectUserContext = { CurrentUser = UserContext.Current.CurrentUserID } };

            try
            {
                var assignments = await transaction.GetRecordsAsync<AssetManagementLocalGroupAssignedModel>(predicate: p =>
                    (filter.Id != null ? p.Id == filter.Id.Value : 1 == 1)
                    && (filter.ServerId != null ? p.ServerId == filter.ServerId.Value : 1 == 1)
                    && (filter.LocalGroupId != null ? p.LocalGroupId == filter.LocalGroupId.Value : 1 == 1)
                    && (filter.LocalGroupName != null ? (string.IsNullOrEmpty(filter.LocalGroupName) ? p.LocalGroupModel.Name == null : p.LocalGroupModel.Name.Trim().ToLower().Contains(filter.LocalGroupName.Trim().ToLower())) : 1 == 1)
                    && (filter.ServerType != null ? (p.ServerModelId != null &&
                                                     p.ServerModel.AssetManagementDeviceListModel != null &&
                                                     p.ServerModel.AssetManagementDeviceListModel.DeviceTypeId == (int)filter.ServerType) : 1 == 1));


                if (assignments != null)
                {
                    result.ResultValue = assignments.Select(p => new AssetManagementLocalGroupAssignedDTO(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the local Group assignments.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        /// <summary>
        /// The same insert/update rule applies as in SaveOrUpdateLocalGroup: only ID 0 inserts.
        /// </summary>
        public async Task<Result<AssetManagementLocalGroupAssignedDTO>> SaveOrUpdateLocalGroupAssigned(AssetManagementLocalGroupAssignedDTO localGroupAssigned)
        {
            var result = new Result<AssetManagementLocalGroupAssignedDTO>();

            try
            {
                var asset = localGroupAssigned.CreateModelObject();
                var context = new ClientContext(UserContext.Current.CurrentUserID);

                if (localGroupAssigned.ID == 0)
                {
                    await new ServiceTransaction().InsertAsync(asset, true, context);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(asset, asset.ID, true, context);
                }

                result.ResultValue = new AssetManagementLocalGroupAssignedDTO(asset);
                result.Success = true;
            }
            catch (Exception e)
            {
                result.Message = "Error saving the local Group assigned.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }



        #region AssetMangement DNS Server
        public async Task<Result<List<AssetManagementDNSServerDTO>>> GetAllAssetManagementDnsServerByCustomer(int customerId)
        {
            var result = new Result<List<AssetManagementDNSServerDTO>>();

            try
            {
                // The customer is matched through the CustomerId of the linked device record, not
                // through a column on the DNS server row.
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementDNSServerModel>(predicate: p => p.AssetManagementDeviceListModel.CustomerId == customerId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementDNSServerDTO, AssetManagementDNSServerModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetManagementDnsServer.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementDNSServerDTO>> SaveAssetManagementDnsServer(AssetManagementDNSServerDTO assetManagementDnsServerDto)
        {
            // The EnableDeleteTransaction flag on TransactionTableModel is switched on before the
            // write, and this method never switches it off.
            TransactionTableModel.EnableDeleteTransaction = true;

            // The as cast yields null if the DTO builds a different model type. The ModifiedBy
            // assignment below would then throw outside the try, so the caller gets an exception
            // instead of a failed Result.
            var record = assetManagementDnsServerDto.CreateModelObject() as AssetManagementDNSServerModel;

            var context = new ClientContext();

            var result = new Result<AssetManagementDNSServerDTO>();
            // The stamp is set before the insert/update branch, so both paths record the current
            // user and a UTC time. DateTime.Now.ToUniversalTime() gives the same instant as
            // DateTime.UtcNow.
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                // Zero and negative IDs both mean a new record.
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    // The insert path returns code 8040001 from the Monitoring error class
                    // together with the mapped record. The update path returns no code.
                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                // On failure the code is 8031001, and the early return leaves ResultValue unset.
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            result.ResultValue = CreateEntityMapping<AssetManagementDNSServerDTO, AssetManagementDNSServerModel>(record);
            return result;
        }


        public async Task<Result<List<AssetManagementDNSServerSettingDTO>>> GetAllAssetManagementDnsServerSettingByDnsServer(int dnsServerId)
        {
            var result = new Result<List<AssetManagementDNSServerSettingDTO>>();

            try
            {
                // Settings, zones and statistics are selected by their DNSServerId column alone.
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementDNSServerSettingModel>(predicate: p => p.DNSServerId == dnsServerId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementDNSServerSettingDTO, AssetManagementDNSServerSettingModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetManagementDnsServer.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<List<AssetManagementDNSZoneDTO>>> GetAllAssetManagementDnsZoneByDnsServer(int dnsServerId)
        {
            var result = new Result<List<AssetManagementDNSZoneDTO>>();

            try
            {
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementDNSZoneModel>(predicate: p => p.DNSServerId == dnsServerId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementDNSZoneDTO, AssetManagementDNSZoneModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetManagementDnsServer.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<List<AssetManagementDNSStatisticDTO>>> GetAllAssetManagementDnsStatisticByDnsServer(int dnsServerId)
        {
            var result = new Result<List<AssetManagementDNSStatisticDTO>>();

            try
            {
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementDNSStatisticModel>(predicate: p => p.DNSServerId == dnsServerId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementDNSStatisticDTO, AssetManagementDNSStatisticModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetManagementDnsServer.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        #endregion

        #region AssetMangement Exchange Server
        public async Task<Result<AssetManagementExServerDTO>> SaveAssetManagementExServer(AssetManagementExServerDTO assetManagementExServerDto)
        {
            // This follows the same flow as SaveAssetManagementDnsServer. The flag is switched on,
            // the cast must yield AssetManagementExServerModel, and the stamp is applied before
            // the branch. ID <= 0 inserts with code 8040001; a failure returns code 8031001
            // without a value.
            TransactionTableModel.EnableDeleteTransaction = true;

            var record = assetManagementExServerDto.CreateModelObject() as AssetManagementExServerModel;

            var context = new ClientContext();

            var result = new Result<AssetManagementExServerDTO>();
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            result.ResultValue = CreateEntityMapping<AssetManagementExServerDTO, AssetManagementExServerModel>(record);
            return result;
        }

        public async Task<Result<List<AssetManagementExServerDTO>>> GetAllAssetManagementExServerByCustomer(int customerId)
        {
            var result = new Result<List<AssetManagementExServerDTO>>();

            try
            {
                // The customer is matched through the CustomerId of the linked device record, not
                // through a column on the Exchange server row.
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementExServerModel>(predicate: p => p.AssetManagementDeviceListModel.CustomerId == customerId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementExServerDTO, AssetManagementExServerModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetManagementExServer.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementExMailboxDatabaseDTO>> SaveAssetManagementExMailboxDatabase(AssetManagementExMailboxDatabaseDTO assetManagementExMailboxDatabaseDto)
        {
            // This follows the same flow as SaveAssetManagementDnsServer, for
            // AssetManagementExMailboxDatabaseModel. A record with ID <= 0 is inserted.
            TransactionTableModel.EnableDeleteTransaction = true;

            var record = assetManagementExMailboxDatabaseDto.CreateModelObject() as AssetManagementExMailboxDatabaseModel;

            var context = new ClientContext();

            var result = new Result<AssetManagementExMailboxDatabaseDTO>();
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            result.ResultValue = CreateEntityMapping<AssetManagementExMailboxDatabaseDTO, AssetManagementExMailboxDatabaseModel>(record);
            return result;
        }

        public async Task<Result<List<AssetManagementExMailboxDatabaseDTO>>> GetAllAssetManagementExMailboxDatabaseByExServer(int exchangeServerId)
        {
            var result = new Result<List<AssetManagementExMailboxDatabaseDTO>>();

            try
            {
                // Mailbox databases, mailboxes, statistics and permissions are each selected by
                // the ID of their direct parent only.
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementExMailboxDatabaseModel>(predicate: p => p.ExServerId == exchangeServerId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementExMailboxDatabaseDTO, AssetManagementExMailboxDatabaseModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting AssetManagementExMailboxDatabase.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementExMailboxDTO>> SaveAssetManagementExMailbox(AssetManagementExMailboxDTO assetManagementExMailboxDto)
        {
            // This follows the same flow as SaveAssetManagementDnsServer, for
            // AssetManagementExMailboxModel. A record with ID <= 0 is inserted.
            TransactionTableModel.EnableDeleteTransaction = true;

            var record = assetManagementExMailboxDto.CreateModelObject() as AssetManagementExMailboxModel;

            var context = new ClientContext();

            var result = new Result<AssetManagementExMailboxDTO>();
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            result.ResultValue = CreateEntityMapping<AssetManagementExMailboxDTO, AssetManagementExMailboxModel>(record);
            return result;
        }

        public async Task<Result<List<AssetManagementExMailboxDTO>>> GetAllAssetManagementExMailboxByExMailboxDb(int exchangeMailboxDbId)
        {
            var result = new Result<List<AssetManagementExMailboxDTO>>();

            try
            {
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementExMailboxModel>(predicate: p => p.ExMailboxDatabaseId == exchangeMailboxDbId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementExMailboxDTO, AssetManagementExMailboxModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting AssetManagementExMailbox.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementExMailboxStatisticDTO>> SaveAssetManagementExMailboxStatistic(AssetManagementExMailboxStatisticDTO assetManagementExMailboxStatisticDto)
        {
            // This follows the same flow as SaveAssetManagementDnsServer, for
            // AssetManagementExMailboxStatisticModel. A record with ID <= 0 is inserted.
            TransactionTableModel.EnableDeleteTransaction = true;

            var record = assetManagementExMailboxStatisticDto.CreateModelObject() as AssetManagementExMailboxStatisticModel;

            var context = new ClientContext();

            var result = new Result<AssetManagementExMailboxStatisticDTO>();
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            result.ResultValue = CreateEntityMapping<AssetManagementExMailboxStatisticDTO, AssetManagementExMailboxStatisticModel>(record);
            return result;
        }

        public async Task<Result<List<AssetManagementExMailboxStatisticDTO>>> GetAllAssetManagementExMailboxStatisticByExMailbox(int exchangeMailboxId, CancellationToken token)
        {
            var result = new Result<List<AssetManagementExMailboxStatisticDTO>>();

            try
            {
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementExMailboxStatisticModel>(predicate: p => p.ExMailboxId == exchangeMailboxId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementExMailboxStatisticDTO, AssetManagementExMailboxStatisticModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting AssetManagementExMailboxStatistic.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementExMailboxFolderStatisticDTO>> SaveAssetManagementExMailboxFolderStatistic(AssetManagementExMailboxFolderStatisticDTO assetManagementExMailboxFolderStatisticDto)
        {
            // This follows the same flow as SaveAssetManagementDnsServer, for
            // AssetManagementExMailboxFolderStatisticModel. A record with ID <= 0 is inserted.
            TransactionTableModel.EnableDeleteTransaction = true;

            var record = assetManagementExMailboxFolderStatisticDto.CreateModelObject() as AssetManagementExMailboxFolderStatisticModel;

            var context = new ClientContext();

            var result = new Result<AssetManagementExMailboxFolderStatisticDTO>();
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            result.ResultValue = CreateEntityMapping<AssetManagementExMailboxFolderStatisticDTO, AssetManagementExMailboxFolderStatisticModel>(record);
            return result;
        }

        public async Task<Result<List<AssetManagementExMailboxFolderStatisticDTO>>> GetAllAssetManagementExMailboxFolderStatisticByExMailbox(int exchangeMailboxId)
        {
            var result = new Result<List<AssetManagementExMailboxFolderStatisticDTO>>();

            try
            {
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementExMailboxFolderStatisticModel>(predicate: p => p.ExMailboxId == exchangeMailboxId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementExMailboxFolderStatisticDTO, AssetManagementExMailboxFolderStatisticModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting AssetManagementExMailboxFolderStatistic.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementExMailboxPermissionDTO>> SaveAssetManagementExMailboxPermission(AssetManagementExMailboxPermissionDTO assetManagementExMailboxPermissionDto)
        {
            // This follows the same flow as SaveAssetManagementDnsServer, for
            // AssetManagementExMailboxPermissionModel. A record with ID <= 0 is inserted.
            TransactionTableModel.EnableDeleteTransaction = true;

            var record = assetManagementExMailboxPermissionDto.CreateModelObject() as AssetManagementExMailboxPermissionModel;

            var context = new ClientContext();

            var result = new Result<AssetManagementExMailboxPermissionDTO>();
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            result.ResultValue = CreateEntityMapping<AssetManagementExMailboxPermissionDTO, AssetManagementExMailboxPermissionModel>(record);
            return result;
        }

        public async Task<Result<List<AssetManagementExMailboxPermissionDTO>>> GetAllAssetManagementExMailboxPermissionByExMailbox(int exMailboxId)
        {
            var result = new Result<List<AssetManagementExMailboxPermissionDTO>>();

            try
            {
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementExMailboxPermissionModel>(predicate: p => p.ExMailboxId == exMailboxId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementExMailboxPermissionDTO, AssetManagementExMailboxPermissionModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting AssetManagementExMailboxPermission.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }
        #endregion

        #region Printer
        public async Task<Result<List<AssetManagementPrinterDTO>>> GetAllAssetManagementPrinter(int deviceId)
        {
            var result = new Result<List<AssetManagementPrinterDTO>>();

            try
            {
                // Printers are selected by their AssetManagementId column, which holds the device
                // ID passed in.
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementPrinterModel>(predicate: p => p.AssetManagementId == deviceId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementPrinterDTO, AssetManagementPrinterModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetMangementPrinter.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<int>> SaveAssetManagementPrinter(AssetManagementPrinterDTO assetManagementPrinterDto)
        {
            // This follows the same flow as SaveAssetManagementDnsServer, except that it returns
            // only the record ID, not a DTO.
            TransactionTableModel.EnableDeleteTransaction = true;

            var record = assetManagementPrinterDto.CreateModelObject() as AssetManagementPrinterModel;

            var context = new ClientContext();

            var result = new Result<int>();
            record.ModifiedBy = UserContext.Current.UserId;
            record.ModifiedOn = DateTime.Now.ToUniversalTime();

            try
            {
                if (record.ID <= 0)
                {
                    await new ServiceTransaction().InsertAsync(record, true, context);

                    result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8040001);
                }
                else
                {
                    await new ServiceTransaction().UpdateAsync(record, record.ID, true, context);
                }
            }
            catch (Exception e)
            {
                result.Exception = e;
                result.Success = false;
                result.ErrorCode = new ErrorHelper(ErrorEnumFactory.GetEnumClassByID(ErrorClass.Monitoring)).Get(8031001);
                return result;
            }

            // On the failure path the method returns before this line, so ResultValue keeps
            // default(int), which is 0.
            result.ResultValue = record.ID;
            return result;
        }
        #endregion
        #region AssetManagenentDevice

        public async Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceById(GetAssetManagementDeviceByIdentifierRequest request)
        {
            var result = new Result<AssetManagementDeviceDTO>();

            try
            {
                // If request.Id is null, the predicate is false for every row. Nothing is found,
                // and the Result comes back with no value, no Message and Success left at its
                // default.
                var asset = ((await new ServiceTransaction().GetRecordsAsync<AssetManagementDeviceListModel>(predicate: p =>
                    (request.Id.HasValue && p.Id == request.Id.Value))).FirstOrDefault());

                if (asset != null)
                {
                    result.ResultValue = CreateEntityMapping<AssetManagementDeviceDTO, AssetManagementDeviceListModel>(asset);
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the asset.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }
		public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllActiveAssetManagementDevicesFromCustomer(AssetManagementDeviceShortFilter filter)
		{
			var result = new Result<List<AssetManagementDeviceDTO>>();

			try
			{
				// Only active devices of the given customer are returned. CustomerId is the only
				// filter field read here.
				var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementDeviceListModel>(predicate: p =>
					p.CustomerId == filter.CustomerId && p.IsActive);

				if (assetList != null)
				{
					result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementDeviceDTO, AssetManagementDeviceListModel>(p)).ToList();
					result.Success = true;
				}
			}
			catch (Exception e)
			{
				result.Message = "Error getting the asset.";
				result.Success = false;
				result.Exception = e;
			}

			return result;
		}

		public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllAssetManagementDeviceByCustomer(GetAssetManagementDeviceByIdentifierRequest request)
        {
            var result = new Result<List<AssetManagementDeviceDTO>>();

            try
            {
                // Here request.Id is read as a customer ID, not a device ID. If it is null, no row
                // matches and an empty list is returned with Success set.
                var assetList = ((await new ServiceTransaction().GetRecordsAsync<AssetManagementDeviceListModel>(predicate: p =>
                    (request.Id.HasValue && p.CustomerId == request.Id.Value))));

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementDeviceDTO, AssetManagementDeviceListModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the asset.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementDeviceResponseDTO>> GetAssetManagementDeviceByFilter(AssetManagementDeviceFilter filter)
        {
            var result = new Result<AssetManagementDeviceResponseDTO>();
            long totalRecords = 0;

            // The command runs before the try block. Its exceptions therefore reach the caller
            // directly instead of being stored in the Result. The method contains no await, so the
            // whole call completes synchronously.
            var asset2 = new ServiceTransaction().GetDataSetWithSqlCommand(CoreSqlCommands.View_AssetmanagementList11, out totalRecords,filter);

            try
            {

                using (var transaction = new ServiceTransaction())
                {
                    result.ResultValue = new AssetManagementDeviceResponseDTO();
                    result.ResultValue.DeviceList = asset2.Select(p => CreateEntityMapping<AssetManagementDeviceDTO, AssetManagementDeviceListModel>(p)).ToList();
                    // The total comes from the command's out parameter, not from the size of
                    // DeviceList.
                    result.ResultValue.TotalRecordsCount = totalRecords;

					result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the asset.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceById(int id)
        {
            var result = new Result<AssetManagementDeviceDTO>();

            try
            {
                var asset = await new ServiceTransaction().GetRecordsAsync<AssetManagementDeviceListModel>(predicate: p => p.Id == id);

                // An empty list still passes this check. A missing ID therefore ends with Success
                // set and FirstOrDefault's null handed to the mapping.
                if (asset != null)
                {
                    result.ResultValue = CreateEntityMapping<AssetManagementDeviceDTO, AssetManagementDeviceListModel>(asset.FirstOrDefault());
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the asset.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<List<AssetManagementDeviceShortDTO>>> GetAssetManagementDeviceShortList(AssetManagementDeviceShortFilter filter)
        {
            var result = new Result<List<AssetManagementDeviceShortDTO>>();

            try
            {
                using (var transaction = new ServiceTransaction())
                {
                    // HasNable is not a three-way switch. True keeps only devices that have a
                    // NableDeviceId. False and null both keep only devices without one, so this
                    // filter cannot return both kinds at once.
                    var assetList = await transaction.GetRecordsAsync<AssetManagementDeviceListModel>(predicate: p =>
                        (filter.Id != null ? filter.Id == p.Id : 1 == 1) &&
                        (filter.HasNable == true ? p.NableDeviceId != null : p.NableDeviceId == null) &&
                        (filter.CustomerId != null ? p.CustomerId == filter.CustomerId.Value : 1 == 1) &&
                        (filter.IsNameUnique == true ? BradefenContext.AssetManagementDeviceListModel.Count(deviceModel => deviceModel.Name == p.Name && deviceModel.CustomerId == p.CustomerId) == 0 : 1 == 1)
                    );

                    if (assetList != null)
                    {
                        result.ResultValue = new List<AssetManagementDeviceShortDTO>();
                        foreach (var listModel in assetList)
                        {
                            // This uses the static AutoMapper Mapper. A map from
                            // AssetManagementDeviceListModel to AssetManagementDeviceShortDTO must
                            // be configured before the first call.
                            result.ResultValue.Add(Mapper.Map<AssetManagementDeviceShortDTO>(listModel));
                        }
                        result.Success = true;
                    }
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the asset device shortlist.";
                result.Success = false;
                result.Exception = e;
            }
            return result;
        }
        public async Task<Result<List<AssetManagementDeviceWithOsDTO>>> GetAssetManagementDeviceWithOsList(AssetManagementDeviceWithOsFilter filter)
        {
            var result = new Result<List<AssetManagementDeviceWithOsDTO>>();

            try
            {
                using (var transaction = new ServiceTransaction())
                {
                    // A null DeviceTypes means no type restriction. An empty list matches no
                    // device at all, because Contains on an empty list is false for every row.
                    var assetList = await transaction.GetRecordsAsync<AssetManagementDeviceListModel>(predicate: p =>
                        (filter.Id != null ? filter.Id == p.Id : 1 == 1) &&
                        (filter.CustomerId != null ? p.CustomerId == filter.CustomerId.Value : 1 == 1) &&
                        (filter.DeviceTypes != null ? filter.DeviceTypes.Contains(p.DeviceTypeId) : 1 == 1) &&
                        (1 == 1)
                    );

                    if (assetList != null)
                    {
                        result.ResultValue = new List<AssetManagementDeviceWithOsDTO>();
                        foreach (var listModel in assetList)
                        {
                            // This uses the static AutoMapper Mapper. A map from
                            // AssetManagementDeviceListModel to AssetManagementDeviceWithOsDTO
                            // must be configured before the first call.
                            var asset = Mapper.Map<AssetManagementDeviceWithOsDTO>(listModel);
                            result.ResultValue.Add(asset);
                        }
                        result.Success = true;
                    }
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting the asset device shortlist.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }
        #endregion
        #region AssetManagementOs
        public async Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOs(int deviceId)
        {
            var result = new Result<List<AssetManagementOSDTO>>();

            try
            {
                // The deviceId is compared with the Id of the device reached through
                // AssetManagementDeviceListModelOSModel.
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementOSModel>(predicate: p => p.AssetManagementDeviceListModelOSModel.Id == deviceId);

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementOSDTO, AssetManagementOSModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetMangementOs.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<List<AssetManagementOSDTO>>> GetAssetManagementOsByCustomerId(int customerId)
        {
            var result = new Result<List<AssetManagementOSDTO>>();

            try
            {
                using (var transaction = new ServiceTransaction())
                {
                    // The customer is matched through the same device link, using its CustomerId.
                    var assetList = await transaction.GetRecordsAsync<AssetManagementOSModel>(predicate: p => p.AssetManagementDeviceListModelOSModel.CustomerId == customerId);

                    if (assetList != null)
                    {
                        result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementOSDTO, AssetManagementOSModel>(p)).ToList();
                        result.Success = true;
                    }
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetMangementOs.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }

        public async Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOsList()
        {
            var result = new Result<List<AssetManagementOSDTO>>();

            try
            {
                // There is no predicate, so OS records of every customer and device are returned.
                var assetList = await new ServiceTransaction().GetRecordsAsync<AssetManagementOSModel>();

                if (assetList != null)
                {
                    result.ResultValue = assetList.Select(p => CreateEntityMapping<AssetManagementOSDTO, AssetManagementOSModel>(p)).ToList();
                    result.Success = true;
                }
            }
            catch (Exception e)
            {
                result.Message = "Error getting all AssetMangementOs.";
                result.Success = false;
                result.Exception = e;
            }

            return result;
        }
        #endregion
    }
}
