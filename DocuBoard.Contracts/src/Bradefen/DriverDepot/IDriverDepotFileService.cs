/*
 * Declares disposable, asynchronous storage for driver depot files. Initialize takes the
 * DriverDepotSetting, and every call returns Result. Get and save also pass a file update date
 * along with the name.
 */
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities.DriverDepot;
using System;
using System.IO;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.DriverDepot
{
    public interface IDriverDepotFileService : IDisposable
    {
        Task<Result> Initialize(DriverDepotSetting setting);

        Task<Result<Stream>> GetFile(string fullFileName, DateTime fileUpdateDate);

        Task<Result> DeleteFile(string fileName);

        Task<Result> SaveFile(Stream fileStream, string fileName, DateTime fileUpdateDate);

        Task<Result> TestConnection();
    }
}
