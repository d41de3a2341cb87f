/*
 * Extension methods that build a password-manager log record stamped with local time, save it
 * through the connector and return the first record of the save result. One overload takes the
 * item, property and value ids from a CustomPropertyValueViewModel. Another takes only an item id
 * and leaves the property and value ids unset.
 */
namespace Bradefen.Controls.PasswordManager
{
    using System.Linq;
    using System.Threading.Tasks;
    using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
    using Bradefen.Controls.PasswordManager.Interfaces;
    using Bradefen.Controls.PasswordManager.ViewModels;
    using Bradefen.Interfaces.PasswordManager;

    public static class PasswordManagerConnectorLogExtensions
    {
        #region Public Methods

        /// <summary>
        /// propertyValue is dereferenced, so it must not be null.
        /// </summary>
        public static async Task<PasswordManagerLogDTO> NewLogEntry(this IPasswordManagerConnector passwordManagerConnector, PasswordManagerLogActionKind logActionKind, CustomPropertyValueViewModel propertyValue, string comment)
        {
            var newLog = new PasswordManagerLogDTO
            {
                ActionKind = logActionKind,
                Comment = comment,
                CreatedDate = System.DateTime.Now,
                ItemI3D = propertyValue.ItemI3D,
                PropertyI3D = propertyValue.CustomPropertyI3D,
                ValueI3D = propertyValue.I3D
            };

            var savedLog = await passwordManagerConnector.SavePasswordManagerLog(newLog);

            // Returns null when the save result holds no records.
            return savedLog.Result.FirstOrDefault();
        }

        /// <summary>
        /// Same as the overload above, with a null comment.
        /// </summary>
        public static async Task<PasswordManagerLogDTO> NewLogEntry(this IPasswordManagerConnector passwordManagerConnector, PasswordManagerLogActionKind logActionKind, CustomPropertyValueViewModel propertyValue)
        {
            var newLog = await passwordManagerConnector.NewLogEntry(logActionKind, propertyValue, null);

            return newLog;
        }

        /// <summary>
        /// PropertyI3D and ValueI3D keep their default values, so the entry is tied only to the
        /// item.
        /// </summary>
        public static async Task<PasswordManagerLogDTO> NewLogEntry(this IPasswordManagerConnector passwordManagerConnector, PasswordManagerLogActionKind logActionKind, int itemI3D, string comment)
        {
            var newLog = new PasswordManagerLogDTO
            {
                ActionKind = logActionKind,
                Comment = comment,
                CreatedDate = System.DateTime.Now,
                ItemI3D = itemI3D
            };

            var savedLog = await passwordManagerConnector.SavePasswordManagerLog(newLog);

            return savedLog.Result.FirstOrDefault();
        }

        #endregion Public Methods
    }
}
