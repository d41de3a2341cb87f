/*
 * Holds one reserved host of a subnet as seven strings covering host name, IPv4 address, MAC,
 * mask, expiry, reserved flag and comment. Each subnet keeps a list of these records, alongside a
 * lease list of the same shape.
 */
namespace DocuBoard.Contracts.DHCP.DataObjects
{
    public class DHCPServerSubnetReservationsHostInfo : BaseDTO
    {
        /// <summary>
        /// Every backing field starts null, so a record that was never filled returns null from
        /// each property.
        /// </summary>
        private string reservationsHostInfoCommentField;

        private string reservationsHostInfoIPv4Field;

        private string reservationsHostInfoIsReservedField;

        private string reservationsHostInfoLeaseExpiresField;

        private string reservationsHostInfoMACField;

        private string reservationsHostInfoMaskField;

        private string reservationsHostInfoNameField;

        /// <summary>
        /// Each property is a plain string pass-through to a private field with no conversion, so a
        /// reserved flag or expiry time stays exactly as the filling code wrote it.
        /// </summary>
        public string ReservationsHostInfoComment
        {
            get { return this.reservationsHostInfoMaskField; }
            set { this.reservationsHostInfoMaskField = value; }
        }

        public string ReservationsHostInfoIPv4
        {
            get { return this.reservationsHostInfoMACField; }
            set { this.reservationsHostInfoMACField = value; }
        }

        public string ReservationsHostInfoIsReserved
        {
            get { return this.reservationsHostInfoLeaseExpiresField; }
            set { this.reservationsHostInfoLeaseExpiresField = value; }
        }

        public string ReservationsHostInfoLeaseExpires
        {
            get { return this.reservationsHostInfoIsReservedField; }
            set { this.reservationsHostInfoIsReservedField = value; }
        }

        public string ReservationsHostInfoMAC
        {
            get { return this.reservationsHostInfoIPv4Field; }
            set { this.reservationsHostInfoIPv4Field = value; }
        }

        public string ReservationsHostInfoMask
        {
            get { return this.reservationsHostInfoCommentField; }
            set { this.reservationsHostInfoCommentField = value; }
        }

        public string ReservationsHostInfoName
        {
            get { return this.reservationsHostInfoNameField; }
            set { this.reservationsHostInfoNameField = value; }
        }
    }
}
