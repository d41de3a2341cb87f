/*
 * Contract for reading and writing the one ActiveDirectorySettings object, with no key or id
 * argument.
 */
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.Contracts.ActiveDirectory.Contracts
{
    public interface IActiveDirectorySettingsService
    {
        ActiveDirectorySettings GetActiveDirectorySettings();

        void SaveActiveDirectorySettings(ActiveDirectorySettings settings);
    }
}
