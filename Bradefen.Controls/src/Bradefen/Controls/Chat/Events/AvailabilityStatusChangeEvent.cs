/*
 * Immutable event message carrying an employee id and that employee's new availability. The
 * constructor passes both values through Guard before storing them.
 */
using Bradefen.Core;
using Bradefen.Data.WebServices.Administration.Employees;

namespace Bradefen.Controls.Chat.Events
{
    public class AvailabilityStatusChangeEvent
    {
        public int EmployeeI3D { get; }
        public EmployeeAvailability Availability { get; }

        public AvailabilityStatusChangeEvent(int employeeI3D, EmployeeAvailability availability)
        {
            Guard.NotNull(employeeI3D, nameof(employeeI3D));
            Guard.NotNull(availability, nameof(availability));

            EmployeeI3D = employeeI3D;
            Availability = availability;
        }
    }
}
