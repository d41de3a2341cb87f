/*
 * Carries the web service address, the credentials, the customer and helpdesk I3D values and a
 * demo-data flag, all fixed at construction except the helpdesk value. The two rights flags are
 * filled in by WebserviceConnection.Create after login. Two comparison methods let a caller check
 * whether a new set of values differs from this one in exactly one field.
 */
namespace BrimeVanDeviceTree.WebService
{
    public class WebserviceSettings
    {
        public string Username { get; }
        public string Password { get; }
        public string WebServiceAddress { get; }
        public int CustomerI3D { get; }
        public int? HelpdeskI3D { get; set; }
        public bool ShowDemoData { get; }
        /// <summary>
        /// Both flags stay false unless the rights query after login succeeds.
        /// </summary>
        public bool UserCanUseSupremo { get; set; } = false;
        public bool UserCanUseDirectNow { get; set; } = false;

        public WebserviceSettings(string username, string password, string webserviceAddress, int customerI3D, int? helpdeskI3D, bool showDemoData)
        {
            Username = username;
            Password = password;
            WebServiceAddress = webserviceAddress;
            CustomerI3D = customerI3D;
            HelpdeskI3D = helpdeskI3D;
            ShowDemoData = showDemoData;
        }

        /// <summary>
        /// True only when the helpdesk value differs and all five other values match; a null and a
        /// set helpdesk value count as different, two nulls as equal.
        /// </summary>
        public bool OnlyHelpdeskChanged(string username, string password, string webserviceAddress, int customerI3D, int? helpdeskI3D, bool showDemoData)
        {
            if(Username == username
                && Password == password
                && WebServiceAddress == webserviceAddress
                && CustomerI3D == customerI3D
                && HelpdeskI3D != helpdeskI3D
                && ShowDemoData == showDemoData)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors OnlyHelpdeskChanged: true only when the customer I3D alone differs, for example
        /// 12 against 15 with everything else identical.
        /// </summary>
        public bool OnlyCustomerI3DChanged(string username, string password, string webserviceAddress, int customerI3D, int? helpdeskI3D, bool showDemoData)
        {
            if (Username == username
                && Password == password
                && WebServiceAddress == webserviceAddress
                && CustomerI3D != customerI3D
                && HelpdeskI3D == helpdeskI3D
                && ShowDemoData == showDemoData)
            {
                return true;
            }

            return false;
        }
    }
}
