using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.SQLSettingstool;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen.SQLTool
{
    /// <summary>
    /// Contract for reading database system catalog entries; all methods are read-only.
    /// </summary>
    public interface ISQLToolSettingsService
    {
        /// <summary>
        /// Returns all sys-configurations entries.
        /// </summary>
        Task<Result<List<SysConfigurationsDTO>>> GetSysConfigurations();

        /// <summary>
        /// Returns all sys-sysfiles entries.
        /// </summary>
        Task<Result<List<SysSysfilesDTO>>> GetSysSysfiles();

        /// <summary>
        /// Returns all sys-databases entries.
        /// </summary>
        Task<Result<List<SysDatabasesDTO>>> GetSysDatabases();

        /// <summary>
        /// Returns all sys-tables entries.
        /// </summary>
        Task<Result<List<SysTablesDTO>>> GetSysTables();
    }
}
