/*
 * Tree node for one IIS website, showing its DTO as a single grid row across a long fixed set of
 * columns. The DTO is set through Initilize after the node is resolved, and DisplayText reads its
 * Name, so that order matters. Child script roots obtain this node through GetParent and read
 * Website.I3D to load their entries. LoadData makes no service call and only adds a configuration
 * root child taken from the IoC container.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// The event aggregator goes straight to the base class; this class keeps no other state
        /// besides Website.
        /// </summary>
        public IISWebsiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            // All three IIS node types in this folder use the same ResourceLinks.IIS icon, so only
            // their display text tells them apart in the tree.
            Image = new BitmapImage(ResourceLinks.IIS);
        }
        /// <summary>
        /// Dereferences Website, so the node must be initialised before its text is bound; a null
        /// Website throws a NullReferenceException here.
        /// </summary>
        public override string DisplayText => Website.Name;

        /// <summary>
        /// Plain auto-property: assigning it, directly or through Initilize, raises no change
        /// notification from this class. Its I3D is what the script root passes to the service.
        /// </summary>
        public AssetManagementIISWebsiteDTO Website { get; set; }

        /// <summary>
        /// Gives the grid exactly one row, the website DTO itself; a new list is built on every
        /// read.
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                // If Website is still null, the list holds one null entry instead of being empty.
                return new List<object>
                {
                    Website
                };
            }
        }

        /// <summary>
        /// A new array is created on every read, so callers never share or alter one stored column
        /// set.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                // Each entry passes the same text as both arguments; to show another website
                // field, add one entry to this list, and its place in the list is its place in
                // this source order.
                return new[]
                {
                    new DisplayColumn("Name", "Name"),
                    new DisplayColumn("DefaultDocument", "DefaultDocument"),
                    new DisplayColumn("EnableCredSSP", "EnableCredSSP"),
                    new DisplayColumn("EnableDefaultDoc", "EnableDefaultDoc"),
                    new DisplayColumn("EnableDirBrowsing", "EnableDirBrowsing"),
                    new DisplayColumn("EnableDoubleEscaping", "EnableDoubleEscaping"),
                    new DisplayColumn("EnableExtensionless", "EnableExtensionless"),
                    new DisplayColumn("EnableHTTP2", "EnableHTTP2"),
                    new DisplayColumn("EnableHelperPage", "EnableHelperPage"),
                    new DisplayColumn("EnableHttpRedirect", "EnableHttpRedirect"),
                    new DisplayColumn("EnableHttp", "EnableHttp"),
                    new DisplayColumn("EnableNTLM", "EnableNTLM"),
                    new DisplayColumn("EnableNonNTLM", "EnableNonNTLM"),
                    new DisplayColumn("EnableRootMarking", "EnableRootMarking"),
                    new DisplayColumn("EnableSSL", "EnableSSL"),
                    new DisplayColumn("EnableStaticCompression", "EnableStaticCompression"),
                    new DisplayColumn("HTTPRedirectExactDestination", "HTTPRedirectExactDestination"),
                    new DisplayColumn("HTTPRedirectOnlyToChild", "HTTPRedirectOnlyToChild"),
                    new DisplayColumn("HTTPRedirectResponseStatus", "HTTPRedirectResponseStatus"),
                    new DisplayColumn("HTTPRedirectURL", "HTTPRedirectURL"),
                    new DisplayColumn("HTTPRequestReplyHeaders", "HTTPRequestReplyHeaders"),
                    new DisplayColumn("HTTPTimeSeconds", "HTTPTimeSeconds"),
                    new DisplayColumn("HTTPUlCacheQosMaxCongestionTimeout", "HTTPUlCacheQosMaxCongestionTimeout"),
                    new DisplayColumn("HTTPUlCacheQosMinBytesPerSecond", "HTTPUlCacheQosMinBytesPerSecond"),
                    new DisplayColumn("HTTPUlCacheQosMonitoringInterval", "HTTPUlCacheQosMonitoringInterval"),
                    new DisplayColumn("HTTPUlCacheQosSampleCount", "HTTPUlCacheQosSampleCount"),
                    new DisplayColumn("HandlerFunctionality", "HandlerFunctionality"),
                    new DisplayColumn("IgnoreTransmitFileErrorOnUncleanDisconnect", "IgnoreTransmitFileErrorOnUncleanDisconnect"),
                    new DisplayColumn("MBBytesLog", "MBBytesLog"),
                    new DisplayColumn("MaxConnections", "MaxConnections"),
                    new DisplayColumn("MaxConnectionsResetThresholdSeconds", "MaxConnectionsResetThresholdSeconds"),
                    new DisplayColumn("MaxConnectionsThreshold", "MaxConnectionsThreshold"),
                    new DisplayColumn("MaximumBytes", "MaximumBytes"),
                    new DisplayColumn("MaximumLogFileSizeEventLog", "MaximumLogFileSizeEventLog"),
                    new DisplayColumn("MaximumLogFileSizeLogFile", "MaximumLogFileSizeLogFile"),
                    new DisplayColumn("MimeFileExtension", "MimeFileExtension"),
                    new DisplayColumn("MimeType", "MimeType"),
                    new DisplayColumn("NegotiateHostName", "NegotiateHostName"),
                    new DisplayColumn("PHPMarkupOn", "PHPMarkupOn"),
                    new DisplayColumn("PingPALEnabled", "PingPALEnabled"),
                    new DisplayColumn("PingPALFlags", "PingPALFlags"),
                    new DisplayColumn("PingPALImpersonationLevel", "PingPALImpersonationLevel"),
                    new DisplayColumn("PingPALLogonMethod", "PingPALLogonMethod"),
                    new DisplayColumn("PingPALMaxPoolSize", "PingPALMaxPoolSize"),
                    new DisplayColumn("PingPALMaxPoolSizeDeactiveCount", "PingPALMaxPoolSizeDeactiveCount"),
                    new DisplayColumn("PingPALMaxPoolSizeDeactiveMinute", "PingPALMaxPoolSizeDeactiveMinute"),
                    new DisplayColumn("PingPALMessageEncoding", "PingPALMessageEncoding"),
                    new DisplayColumn("PingPALPoolMinimumSizeEnabled", "PingPALPoolMinimumSizeEnabled"),
                    new DisplayColumn("PingPALPoolMinimumSizeSeconds", "PingPALPoolMinimumSizeSeconds"),
                    new DisplayColumn("PingPALProcessOwner", "PingPALProcessOwner"),
                    new DisplayColumn("PingPALPropertiesFromBag", "PingPALPropertiesFromBag"),
                    new DisplayColumn("QoSEnabled", "QoSEnabled"),
                    new DisplayColumn("QoSLimit", "QoSLimit"),
                    new DisplayColumn("QoSLogFlags", "QoSLogFlags"),
                    new DisplayColumn("QoSMaxBandwidthBlockingRequest", "QoSMaxBandwidthBlockingRequest"),
                    new DisplayColumn("QoSMaxBandwidthNonBlockingRequest", "QoSMaxBandwidthNonBlockingRequest"),
                    new DisplayColumn("QoSMaxConcurrentRequests", "QoSMaxConcurrentRequests"),
                    new DisplayColumn("QoSMaxTotalBandwidth", "QoSMaxTotalBandwidth"),
                    new DisplayColumn("QoSRejectCount", "QoSRejectCount"),
                    new DisplayColumn("QoSRequestCount", "QoSRequestCount"),
                    new DisplayColumn("QoSRequestQueueLimit", "QoSRequestQueueLimit"),
                    new DisplayColumn("QoSRequestQueueTimeout", "QoSRequestQueueTimeout"),
                    new DisplayColumn("QoSRequestQueueing", "QoSRequestQueueing"),
                    new DisplayColumn("QoSSamplingInterval", "QoSSamplingInterval"),
                    new DisplayColumn("RealtimeActiveThreadCount", "RealtimeActiveThreadCount"),
                    new DisplayColumn("RealtimeActiveThreadPriority", "RealtimeActiveThreadPriority"),
                    new DisplayColumn("RealtimeBlockingThreadCount", "RealtimeBlockingThreadCount"),
                    new DisplayColumn("RealtimeBlockingThreadPriority", "RealtimeBlockingThreadPriority"),
                    new DisplayColumn("RealtimeMinIOPriority", "RealtimeMinIOPriority"),
                    new DisplayColumn("RealtimeMinIOTimeframe", "RealtimeMinIOTimeframe"),
                    new DisplayColumn("RealtimeRequestQueueErrorResponseCode", "RealtimeRequestQueueErrorResponseCode"),
                    new DisplayColumn("RealtimeRequestQueueLength", "RealtimeRequestQueueLength"),
                    new DisplayColumn("RealtimeResponseErrorMessage", "RealtimeResponseErrorMessage"),
                    new DisplayColumn("RefreshMetabaseRanges", "RefreshMetabaseRanges"),
                    new DisplayColumn("ScavengeQueuedRequestsOlderThanPercent", "ScavengeQueuedRequestsOlderThanPercent"),
                    new DisplayColumn("ScavengeQueuedRequestsOlderThanPercentage", "ScavengeQueuedRequestsOlderThanPercentage"),
                    new DisplayColumn("ScavengeQueuedRequestsOlderThanQuota", "ScavengeQueuedRequestsOlderThanQuota"),
                    new DisplayColumn("ScavengeQueuedRequestsOlderThanQuotaPercentage", "ScavengeQueuedRequestsOlderThanQuotaPercentage"),
                    new DisplayColumn("ScriptErrorsSentToBrowser", "ScriptErrorsSentToBrowser"),
                    new DisplayColumn("ScriptFileTypes", "ScriptFileTypes"),
                    new DisplayColumn("SecurityAccessMask", "SecurityAccessMask"),
                    new DisplayColumn("SendCustomError", "SendCustomError"),
                    new DisplayColumn("ServerAutoStart", "ServerAutoStart"),
                    new DisplayColumn("ServerCommand", "ServerCommand"),
                    new DisplayColumn("ServerSize", "ServerSize"),
                    new DisplayColumn("ServerState", "ServerState"),
                    new DisplayColumn("SetHttpStatusUploadReadAheadSize", "SetHttpStatusUploadReadAheadSize"),
                    new DisplayColumn("SolarWindsMRTG", "SolarWindsMRTG"),
                    new DisplayColumn("SslFlags", "SslFlags"),
                    new DisplayColumn("StaticCompressionEntries", "StaticCompressionEntries"),
                    new DisplayColumn("StopAppOnModelChange", "StopAppOnModelChange"),
                    new DisplayColumn("UploadReadAheadSize", "UploadReadAheadSize"),
                    new DisplayColumn("ValidationFileBytes", "ValidationFileBytes")
                };
            }
        }

        /// <summary>
        /// Completes synchronously and returns an already finished task, so awaiting callers
        /// continue at once without any service round trip.
        /// </summary>
        public override Task LoadData()
        {
            // Adds the configuration root as the only child created here; it is resolved without
            // any Initilize call, so it receives no website data from this method.
            Children.Add(IoC.Get<IISWebsiteConfigurationRootTreeItemViewModel>());

            return Task.CompletedTask;
        }

        /// <summary>
        /// Stores the website DTO that DisplayText, Data and the child script root's lookup all
        /// read; call it right after resolving the node from the container.
        /// </summary>
        public void Initilize(AssetManagementIISWebsiteDTO site)
        {
            Website = site;
        }
    }
}
