using DocuBoard.Common.Helper;
using DocuBoard.Common;

namespace DocuBoard.Contracts.Authentication.DataObjects
{
    /// <summary>
    /// Carries one customer's credentials; the base type and the decryption helper in use are
    /// outside this file, so nothing here tells whether Password holds plain or encrypted text.
    /// </summary>
    public class AuthenticationDTO : BaseDTO
    {
        /// <summary>
        ///     Gets or sets the I3D of the customer
        /// </summary>
        public virtual int CustomerI3D { get; set; }

        public virtual string Username { get; set; }

        /// <summary>
        ///     The password.
        /// </summary>
        public virtual string Password { get; set; }

        /// <summary>
        /// Domain is kept apart from Username, so callers must join them themselves when a
        /// qualified logon name is needed.
        /// </summary>
        public virtual string Domain { get; set; }
    }
}
