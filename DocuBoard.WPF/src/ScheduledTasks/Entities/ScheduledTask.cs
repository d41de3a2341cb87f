using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Interfaces.ScheduledTask;
using DocuBoard.Common.Helper;

namespace DocuBoard.WPF.Views.ScheduledTasks.Entities
{
    /// <summary>
    /// Entity for a Scheduled Task
    /// </summary>
    public class ScheduledTask : ScheduledTaskPreview
    {
        private string _data;
        
        /// <summary>
        /// Data arrives encrypted in the DTO and is held decrypted here, so bindings and editors
        /// always see the plain command, query or script.
        /// </summary>
        public ScheduledTask(StoredScheduledTaskDTO dto) : base(dto)
        {
            // Decrypt Data
            Data = StringCipher.Decrypt(dto.Data);
        }

        /// <summary>
        /// Data stays null until assigned; ToDto then passes that null to the encryptor.
        /// </summary>
        public ScheduledTask(ScheduledTaskType type, int customerI3D, string executingDeviceHostName) : base(type, customerI3D, executingDeviceHostName)
        {

        }

        /// <summary>
        /// Generic Data String for different Types
        /// <remarks> Standig for: CMD-Command, SQL-Query, Backup-ShadowCopyServiceI3D, PowerShell-Script...</remarks>
        /// </summary>
        public string Data
        {
            get => _data;
            set
            {
                _data = value;
                NotifyOfPropertyChange(() => Data);
            }
        }

        public StoredScheduledTaskDTO ToDto()
        {
            var dto = new StoredScheduledTaskDTO();
            // Base fields are written into this derived DTO first, so the preview mapping is
            // shared rather than repeated.
            base.ToDto(dto);

            // Encrypt Data
            dto.Data = StringCipher.Encrypt(Data);
            return dto;
        }
    }
}
