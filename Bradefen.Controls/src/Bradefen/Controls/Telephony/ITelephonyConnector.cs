/*
 * Declares the telephony operations: saving and loading phone calls, user and right lookups, and
 * contact and customer pictures as raw bytes. It also covers call control, where Call takes a
 * number string, and accept, decline and disconnect identify a call by Guid.
 */
using Bradefen.BusinessLogic.Tapi;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Tapi;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Controls.Telephony
{
    public interface ITelephonyConnector
    {
        Task SavePhoneCall(PhoneCallDTO call);
        Task<IList<PhoneCallWithAccountDTO>> LoadPhoneCallsWithAccount(PhoneCallFilter filter);
        Task<EmployeePreviewDTO> GetLoggedInUser();
        Task<byte[]> GetAddressContactPictureByI3D(int contactPersonI3D);
        Task<byte[]> GetCustomerPicture(int customerI3D);
        Task Call(string number);
        Task AcceptCall(Guid e);
        Task DeclineCall(Guid e);
        Task DisconnectCall(Guid e);
        Task<bool> HasUserRight(int rightI3D);
    }
}
