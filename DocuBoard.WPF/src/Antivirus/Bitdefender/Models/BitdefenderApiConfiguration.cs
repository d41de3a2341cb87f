/*
 * Holds the URL and key for the Bitdefender API and raises change notification for both through
 * Set. It converts to and from the contract DTO by copying the two values one to one.
 */
using beltetra;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Models
{
    public class BitdefenderApiConfiguration : RiverModel
    {
        private string _apiKey;
        private string _apiUrl;

        public string ApiKey
        {
            get => _apiKey;
            set => Set(ref _apiKey, value, beltetra.iid.CTy());
        }
        public string ApiUrl
        {
            get => _apiUrl;
            set => Set(ref _apiUrl, value, beltetra.iid.CTZ());
        }

        /// <summary>
        /// True only when both values contain non-whitespace text. An empty string or only spaces
        /// in either one makes it false.
        /// </summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(ApiUrl) && !string.IsNullOrWhiteSpace(ApiKey);

        public BitdefenderAPIConfigurationDTO ToDTO()
        {
            return new BitdefenderAPIConfigurationDTO
            {
                APIUrl = ApiUrl,
                APIKey = ApiKey
            };
        }

        /// <summary>
        /// A null DTO gives an empty configuration whose IsValid is false, instead of throwing.
        /// </summary>
        public static BitdefenderApiConfiguration FromDTO(BitdefenderAPIConfigurationDTO dto)
        {
            if (dto == null)
            {
                return new BitdefenderApiConfiguration();
            }

            return new BitdefenderApiConfiguration
            {
                ApiUrl = dto.APIUrl,
                ApiKey = dto.APIKey
            };
        }
    }
}
