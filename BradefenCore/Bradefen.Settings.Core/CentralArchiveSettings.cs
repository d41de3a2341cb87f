using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;

namespace Bradefen.Settings.Core
{
    /// <summary>
    /// The settings of the central archive.
    /// </summary>
    public class CentralArchiveSettings
    {
        /// <summary>
        /// Per role of an employee, the account property that takes the employee's I3D.
        /// </summary>
        public Dictionary<EmployeeApplyType, string> EmployeeProperties { get; set; } = new Dictionary<EmployeeApplyType, string>
        {
            [EmployeeApplyType.AccountOwner] = nameof(AccountDTO.Adviser1I3D)
        };

        /// <summary>
        /// The account property the employee of this role is written to, or null where none is set.
        /// </summary>
        public string EmployeeApplies(EmployeeApplyType type) =>
            EmployeeProperties.TryGetValue(type, out var property) ? property : null;
    }
}
