/*
 * Holds a customer name paired with a free-text information string, both settable after
 * parameterless construction.
 */
using System.Runtime.CompilerServices;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards
{
    public class CustomerInformationModel
    {
        public string CustomerName { get; set; }

        public string CustomerInformation { get; set; }

        public CustomerInformationModel()
        {
        }

    }
}
