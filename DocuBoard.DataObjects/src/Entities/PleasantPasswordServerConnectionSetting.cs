using System;
using System.Collections.Generic;

namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// The stored connection to the Pleasant password server. FolderDescription and CustomerId are
    /// templates whose variables are replaced by the customer's name and id.
    /// </summary>
    public class PleasantPasswordServerConnectionSetting : ILocalInformation
    {
        public bool PleasantPasswordIntegrationActivated { get; set; }

        public string ServerUrl { get; set; }

        public int ServerPort { get; set; }

        public string LoginUser { get; set; }

        public string LoginPassword { get; set; }

        public string FolderDescription { get; set; }

        public string CustomerId { get; set; }

        public Guid RootFolderGuid { get; set; }

        public string RootFolderName { get; set; }

        public List<Guid> RootFolderGuidList { get; set; }

        /// <summary>
        /// The customer's folder name: FolderDescription with the customer's name and id put in.
        /// </summary>
        public string GetLoginRoot(string customerName, int customerI3D)
        {
            return (FolderDescription ?? string.Empty)
                .Replace(FolderVariables.CustomerName, customerName)
                .Replace(FolderVariables.CustomerId, customerI3D.ToString());
        }

        public static class FolderVariables
        {
            public const string CustomerName = "xxxCustomernamexxx";
            public const string CustomerId = "xxxCustomeridxxx";

            public static readonly string[] AllVariables = { CustomerName, CustomerId };
        }

        public static class CustomerVariables
        {
            public const string CustomerId = "xxxCustomeridxxx";

            public static readonly string[] AllVariables = { CustomerId };
        }
    }
}
