namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class AgentInterfaceConfigurationDTO
    {
        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public bool DisableWebRightValidation { get; set; }

        public int I3D { get; set; }

        public bool ShowAgent { get; set; }

        public bool ShowBirdSize { get; set; }

        public bool ShowContact { get; set; }

        public bool ShowRemoteMaintenance { get; set; }

        public bool ShowRequestsAndSupport { get; set; }

        public bool ShowSoftware { get; set; }

        public bool ShowTools { get; set; }

        public bool ShowYourDevice { get; set; }

        public bool SubItemHardware { get; set; }

        public bool SubItemInvoices { get; set; }

        public bool SubItemKiosk { get; set; }

        public bool SubItemSoftware { get; set; }

        public bool SubItemSupport { get; set; }

        public bool SubItemTasks { get; set; }

        public bool SubItemWindowsUpdates { get; set; }
    }
}
