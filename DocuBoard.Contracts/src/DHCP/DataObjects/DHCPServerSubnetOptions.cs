/*
 * Holds one DHCP option of a subnet as an option ID and its values, both strings.
 */
namespace DocuBoard.Contracts.DHCP.DataObjects
{
    public class DHCPServerSubnetOptions : BaseDTO
    {
        private string optionIDField;
        /// <summary>
        /// All values of the option share this single string, so any splitting is left to the
        /// reader.
        /// </summary>
        private string optionValuesField;

        public string OptionID
        {
            get { return this.optionIDField; }
            set { this.optionIDField = value; }
        }

        public string OptionValues
        {
            get { return this.optionValuesField; }
            set { this.optionValuesField = value; }
        }
    }
}
