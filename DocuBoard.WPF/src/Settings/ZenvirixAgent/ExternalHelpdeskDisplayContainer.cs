/*
 * Groups one external helpdesk configuration with its customer preview, the customer's display
 * name and an ID/ParentID pair. The helpdesk converter reads and writes its ExternalHelpdeskDto
 * flags.
 */
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm.Native;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using TaldaLia.Bradefen.WebServices.Entities.System;
using Bradefen.WebServices.Core;
using WCF4Expression;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent
{
    public class ExternalHelpdeskDisplayContainer
    {
        public ExternalHelpdeskDisplayContainer(
            int id, int? parentId, ExternalHelpdeskConfigurationDTO externalHelpdeskDto, CustomerPreviewDTO customerDto, string customerName)
        {
            CustomerDTO = customerDto;
            ExternalHelpdeskDto = externalHelpdeskDto;
            CustomerName = customerName;
            // ParentID is stored as given; nothing here checks that it matches another container's
            // ID.
            ParentID = parentId;
            ID = id;
        }

        public CustomerPreviewDTO CustomerDTO { get; set; }
        public ExternalHelpdeskConfigurationDTO ExternalHelpdeskDto { get; set; }
        public string CustomerName { get; set; }
        public int? ParentID { get; set; }
        public int ID { get; set; }
    }
}
