using DocuBoard.DataObjects.Entities;
using System.Linq;

namespace DocuBoard.BL.Database.Contracts
{
    /// <summary>
    /// Service for storing local information to the database services
    /// </summary>
    public interface ILocalInformationStorageService
    {
        /// <summary>
        /// Loads a value from the local information storage
        /// </summary>
        /// <typeparam name="T">The type of the information</typeparam>
        /// <returns>The loaded information</returns>
        T LoadLocalInformation<T>() where T : ILocalInformation, new();

        /// <summary>
        /// Stores a value in the local information storage
        /// </summary>
        /// <typeparam name="T">The type of the information</typeparam>
        /// <param name="localInformation">The information to be stored</param>
        void SaveLocalInformation<T>(T localInformation) where T : ILocalInformation, new();

        /// <summary>
        /// Deletes a value in the local information storage
        /// </summary>
        /// <typeparam name="T">The type of the information</typeparam>
        void DeleteLocalInformation<T>() where T : ILocalInformation;
    }
}
