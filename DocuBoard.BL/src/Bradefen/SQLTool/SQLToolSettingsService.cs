/*
 * Exposes four parameterless lookups. Each one sends the matching request through the shared
 * Bradefen web service client and turns the reply into a Result that holds a list of DTOs. The
 * requests carry only the ticket from the static TicketManager, read at the time of each call. The
 * methods keep no state of their own and may be called in any order.
 */
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.SQLSettingstool;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.SQLTool;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.SQLTool
{
    public class SQLToolSettingsService : ISQLToolSettingsService
    {
        public async Task<Result<List<SysConfigurationsDTO>>> GetSysConfigurations()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                (x) => x.GetSysConfigurations(new Request
                {
                    Ticket = Common.Extensions.TicketManager.Ticket
                }));
            // The element type is passed explicitly so that the result matches the declared
            // Result<List<SysConfigurationsDTO>>. The three methods below follow the same pattern
            // with their own DTO types.
            return response.ToResult<SysConfigurationsDTO>();
        }
        public async Task<Result<List<SysSysfilesDTO>>> GetSysSysfiles()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                (x) => x.GetSysSysfiles(new Request
                {
                    Ticket = Common.Extensions.TicketManager.Ticket
                }));
            return response.ToResult<SysSysfilesDTO>();
        }
        public async Task<Result<List<SysDatabasesDTO>>> GetSysDatabases()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                (x) => x.GetSysDatabases(new Request
                {
                    Ticket = Common.Extensions.TicketManager.Ticket
                }));
            return response.ToResult<SysDatabasesDTO>();
        }
        public async Task<Result<List<SysTablesDTO>>> GetSysTables()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                (x) => x.GetSysTables(new Request
                {
                    Ticket = Common.Extensions.TicketManager.Ticket
                }));
            return response.ToResult<SysTablesDTO>();
        }
    }
}
