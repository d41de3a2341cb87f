/*
 * Holds an employee id and a short display name for someone being added to a chat.
 */
using Bradefen.Data.WebServices.Administration.Employees;
using System;

namespace Bradefen.Controls.Chat
{
    public class NewChatMember
    {
        public NewChatMember(EmployeePreviewDTO employee)
        {
            this.EmployeeI3D = employee.I3D;
            // Falls back from first name to short sign to "?", so a blank first name with short
            // sign "AB" gives "AB".
            this.FirstName = !String.IsNullOrWhiteSpace(employee.FirstName) ? employee.FirstName : !String.IsNullOrWhiteSpace(employee.ShortSign) ? employee.ShortSign : "?";
        }

        public int EmployeeI3D { get; set; }
        public string FirstName { get; set; }
    }
}
