/*
 * Constants shared by agent components. They cover per-platform file and binary directories, file
 * names, ports, version strings, and the SignalR path segments and hub method names of the agent
 * UI hub.
 */
namespace RMM.Agent.Shared
{
    public class SharedConstants
    {
        /// <summary>
        /// Windows paths use backslash literals, while the Mac and Linux paths below use forward
        /// slashes. HttpPortHelper combines these directories with NonDefaultPortFileName.
        /// </summary>
        public const string ZenvirixTempFilePath = @"C:\TEMP\DocuBoard";
        public const string ZenvirixTempFilePathMac = @"/usr/local/zenvirix/etc";
        public const string ZenvirixTempFilePathLinux = @"/usr/local/etc/zenvirix";
        public const string ZenvirixBinPathMac = @"/usr/local/zenvirix/bin";
        public const string ZenvirixBinPathLinux = @"/usr/local/bin/zenvirix";
        public const string LocalInventoryFileName = "InventoryData";
        public const string HeartbeatFileName = "agent.rhb";
        public const string ProcessLog = "proc.log";
        public const string RMMGuardServiceName = "RMM.Guard";
        /// <summary>
        /// These paths repeat the ZenvirixTempFilePath literal instead of being combined from it,
        /// so changing that constant does not move them.
        /// </summary>
        public const string GDataThreatContainerPath = @"C:\TEMP\DocuBoard\GDataThreats.json";
        public const string GDataScanJobContainerPath = @"C:\TEMP\DocuBoard\GDataScanJobs.json";

        public const ushort SitemasterSharePort = 18744;
        
        /// <summary>
        /// Serves as the starting point for HttpPortHelper's port search and as the fixed port of
        /// AgentApiClientBuilder.WithDefaultUrl.
        /// </summary>
        public const int DefaultPort = 23425;
        public const string NonDefaultPortFileName = "NonDefaultAgentPort";
        public const string MonitoringVersion = "1.0.0.0";
        public const string LegacyVersion = "100.0.0";

        public class API
        {
            /// <summary>
            /// Path segment that fits AgentApiClientBuilder.WithSignalRUrlExtension, while Hub
            /// below fits AgentApiSignalRBuilder.WithUrlExtension.
            /// </summary>
            public const string SignalRExtension = "realtime";
            
            public class AgentUIHub
            {
                public const string Hub = "agentui";
                
                /// <summary>
                /// On&lt;T&gt; binds handlers by method-name string, so a handler registered under
                /// one of these names must match the name the hub sends. Of these values, only this
                /// one starts in lowercase.
                /// </summary>
                public const string NewSoftwareInstallationRequested = "newSoftwareInstallationRequested";
                
                public const string SendSoftwareInstallationResultRequest = "SendSoftwareInstallationResultRequest";

                public const string RebootRequest = "RebootRequest";
                public const string ForcedRebootRequest = "ForcedRebootRequest";
                public const string AgentRestartingRequest = "AgentRestartingRequest";
                public const string AgentUICloseRequest = "AgentUICloseRequest";
                
                public const string NewHelpdeskNotification = "NewHelpdeskNotification";

                public const string NewPhyNetConnectionNotification = "NewPhyNetConnectionNotification";
                public const string PhyNetConnectionDetailsNotification = "PhyNetConnectionDetailsNotification";
                public const string PhyNetConnectionStartedNotification = "PhyNetConnectionStartedNotification";
                public const string PhyNetConnectionFailedNotification = "PhyNetConnectionFailedNotification";

                public const string AgentShortcutsChanged = "AgentShortcutsChanged";
            }
        }
    }
}
