namespace InventoryService_55 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:inventoryservice")]
    public enum InventoryServiceCategoryInfoCardinality {
        
        single,
        
        multiple,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:inventoryservice", ConfigurationName="InventoryService_55.DataservicePortType")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public interface DataservicePortType {
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.InventoryServiceSamlLoginResponse1 InventoryServiceSamlLogin(InventoryService_55.InventoryServiceSamlLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.InventoryServiceSamlLoginResponse1> InventoryServiceSamlLoginAsync(InventoryService_55.InventoryServiceSamlLoginRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceAlreadyExistsFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceAlreadyExistsFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceInvalidConfigurationFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceInvalidConfigurationFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.RegisterProviderResponse1 RegisterProvider(InventoryService_55.RegisterProviderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.RegisterProviderResponse1> RegisterProviderAsync(InventoryService_55.RegisterProviderRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceNotFoundFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceNotFoundFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.UnregisterProviderResponse1 UnregisterProvider(InventoryService_55.UnregisterProviderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.UnregisterProviderResponse1> UnregisterProviderAsync(InventoryService_55.UnregisterProviderRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceNotFoundFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceNotFoundFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceInvalidConfigurationFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceInvalidConfigurationFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.ReconfigureProviderIndexResponse1 ReconfigureProviderIndex(InventoryService_55.ReconfigureProviderIndexRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.ReconfigureProviderIndexResponse1> ReconfigureProviderIndexAsync(InventoryService_55.ReconfigureProviderIndexRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.RetrieveProviderConfigResponse1 RetrieveProviderConfig(InventoryService_55.RetrieveProviderConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.RetrieveProviderConfigResponse1> RetrieveProviderConfigAsync(InventoryService_55.RetrieveProviderConfigRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.RetrieveProviderConfigsByProductResponse RetrieveProviderConfigsByProduct(InventoryService_55.RetrieveProviderConfigsByProductRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.RetrieveProviderConfigsByProductResponse> RetrieveProviderConfigsByProductAsync(InventoryService_55.RetrieveProviderConfigsByProductRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.RetrieveAllProviderConfigsResponse RetrieveAllProviderConfigs(InventoryService_55.RetrieveAllProviderConfigsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.RetrieveAllProviderConfigsResponse> RetrieveAllProviderConfigsAsync(InventoryService_55.RetrieveAllProviderConfigsRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceInvalidConfigurationFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceInvalidConfigurationFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceNotFoundFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceNotFoundFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.ReconfigureProviderResponse1 ReconfigureProvider(InventoryService_55.ReconfigureProviderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.ReconfigureProviderResponse1> ReconfigureProviderAsync(InventoryService_55.ReconfigureProviderRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceAlreadyExistsFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceAlreadyExistsFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceInvalidConfigurationFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceInvalidConfigurationFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.UpdateInventoryServiceCategoryDescriptionResponse1 UpdateInventoryServiceCategoryDescription(InventoryService_55.UpdateInventoryServiceCategoryDescriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.UpdateInventoryServiceCategoryDescriptionResponse1> UpdateInventoryServiceCategoryDescriptionAsync(InventoryService_55.UpdateInventoryServiceCategoryDescriptionRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.DeleteInventoryServiceCategoryResponse1 DeleteInventoryServiceCategory(InventoryService_55.DeleteInventoryServiceCategoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.DeleteInventoryServiceCategoryResponse1> DeleteInventoryServiceCategoryAsync(InventoryService_55.DeleteInventoryServiceCategoryRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceAlreadyExistsFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceAlreadyExistsFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.CreateInventoryServiceTagResponse1 CreateInventoryServiceTag(InventoryService_55.CreateInventoryServiceTagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.CreateInventoryServiceTagResponse1> CreateInventoryServiceTagAsync(InventoryService_55.CreateInventoryServiceTagRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceAlreadyExistsFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceAlreadyExistsFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.UpdateInventoryServiceTagInfoResponse1 UpdateInventoryServiceTagInfo(InventoryService_55.UpdateInventoryServiceTagInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.UpdateInventoryServiceTagInfoResponse1> UpdateInventoryServiceTagInfoAsync(InventoryService_55.UpdateInventoryServiceTagInfoRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.DeleteInventoryServiceTagResponse1 DeleteInventoryServiceTag(InventoryService_55.DeleteInventoryServiceTagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.DeleteInventoryServiceTagResponse1> DeleteInventoryServiceTagAsync(InventoryService_55.DeleteInventoryServiceTagRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceAlreadyExistsFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceAlreadyExistsFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.CreateInventoryServiceCategoryResponse1 CreateInventoryServiceCategory(InventoryService_55.CreateInventoryServiceCategoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.CreateInventoryServiceCategoryResponse1> CreateInventoryServiceCategoryAsync(InventoryService_55.CreateInventoryServiceCategoryRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceURINotFoundFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceURINotFoundFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceInvalidTagAssociationFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceInvalidTagAssociationFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.AttachInventoryServiceTagsToObjectResponse1 AttachInventoryServiceTagsToObject(InventoryService_55.AttachInventoryServiceTagsToObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.AttachInventoryServiceTagsToObjectResponse1> AttachInventoryServiceTagsToObjectAsync(InventoryService_55.AttachInventoryServiceTagsToObjectRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceURINotFoundFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceURINotFoundFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.DetachInventoryServiceTagsFromObjectResponse1 DetachInventoryServiceTagsFromObject(InventoryService_55.DetachInventoryServiceTagsFromObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.DetachInventoryServiceTagsFromObjectResponse1> DetachInventoryServiceTagsFromObjectAsync(InventoryService_55.DetachInventoryServiceTagsFromObjectRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.EnumerateInventoryServiceTagsResponse EnumerateInventoryServiceTags(InventoryService_55.EnumerateInventoryServiceTagsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.EnumerateInventoryServiceTagsResponse> EnumerateInventoryServiceTagsAsync(InventoryService_55.EnumerateInventoryServiceTagsRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.EnumerateInventoryServiceCategoriesResponse EnumerateInventoryServiceCategories(InventoryService_55.EnumerateInventoryServiceCategoriesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.EnumerateInventoryServiceCategoriesResponse> EnumerateInventoryServiceCategoriesAsync(InventoryService_55.EnumerateInventoryServiceCategoriesRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceURINotFoundFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceURINotFoundFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.QueryAttachableInventoryServiceTagsResponse QueryAttachableInventoryServiceTags(InventoryService_55.QueryAttachableInventoryServiceTagsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.QueryAttachableInventoryServiceTagsResponse> QueryAttachableInventoryServiceTagsAsync(InventoryService_55.QueryAttachableInventoryServiceTagsRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.QueryAttachedInventoryServiceObjectsResponse QueryAttachedInventoryServiceObjects(InventoryService_55.QueryAttachedInventoryServiceObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.QueryAttachedInventoryServiceObjectsResponse> QueryAttachedInventoryServiceObjectsAsync(InventoryService_55.QueryAttachedInventoryServiceObjectsRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.InventoryServiceURINotFoundFault), Action="urn:inventoryservice/2.0", Name="InventoryServiceURINotFoundFaultFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.QueryAttachedInventoryServiceTagsResponse QueryAttachedInventoryServiceTags(InventoryService_55.QueryAttachedInventoryServiceTagsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.QueryAttachedInventoryServiceTagsResponse> QueryAttachedInventoryServiceTagsAsync(InventoryService_55.QueryAttachedInventoryServiceTagsRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(InventoryService_55.RuntimeFault), Action="urn:inventoryservice/2.0", Name="RuntimeFaultFault")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InventoryService_55.QueryInventoryServiceTagsByCategoryResponse QueryInventoryServiceTagsByCategory(InventoryService_55.QueryInventoryServiceTagsByCategoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:inventoryservice/2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<InventoryService_55.QueryInventoryServiceTagsByCategoryResponse> QueryInventoryServiceTagsByCategoryAsync(InventoryService_55.QueryInventoryServiceTagsByCategoryRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DataservicePortTypeClient : System.ServiceModel.ClientBase<InventoryService_55.DataservicePortType>, InventoryService_55.DataservicePortType {
        
        public DataservicePortTypeClient() {
        }
        
        public DataservicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataservicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataservicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataservicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public InventoryService_55.InventoryServiceSamlLoginResponse1 InventoryServiceSamlLogin(InventoryService_55.InventoryServiceSamlLoginRequest request) {
            return base.Channel.InventoryServiceSamlLogin(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.InventoryServiceSamlLoginResponse1> InventoryServiceSamlLoginAsync(InventoryService_55.InventoryServiceSamlLoginRequest request) {
            return base.Channel.InventoryServiceSamlLoginAsync(request);
        }
        
        public InventoryService_55.RegisterProviderResponse1 RegisterProvider(InventoryService_55.RegisterProviderRequest request) {
            return base.Channel.RegisterProvider(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.RegisterProviderResponse1> RegisterProviderAsync(InventoryService_55.RegisterProviderRequest request) {
            return base.Channel.RegisterProviderAsync(request);
        }
        
        public InventoryService_55.UnregisterProviderResponse1 UnregisterProvider(InventoryService_55.UnregisterProviderRequest request) {
            return base.Channel.UnregisterProvider(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.UnregisterProviderResponse1> UnregisterProviderAsync(InventoryService_55.UnregisterProviderRequest request) {
            return base.Channel.UnregisterProviderAsync(request);
        }
        
        public InventoryService_55.ReconfigureProviderIndexResponse1 ReconfigureProviderIndex(InventoryService_55.ReconfigureProviderIndexRequest request) {
            return base.Channel.ReconfigureProviderIndex(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.ReconfigureProviderIndexResponse1> ReconfigureProviderIndexAsync(InventoryService_55.ReconfigureProviderIndexRequest request) {
            return base.Channel.ReconfigureProviderIndexAsync(request);
        }
        
        public InventoryService_55.RetrieveProviderConfigResponse1 RetrieveProviderConfig(InventoryService_55.RetrieveProviderConfigRequest request) {
            return base.Channel.RetrieveProviderConfig(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.RetrieveProviderConfigResponse1> RetrieveProviderConfigAsync(InventoryService_55.RetrieveProviderConfigRequest request) {
            return base.Channel.RetrieveProviderConfigAsync(request);
        }
        
        public InventoryService_55.RetrieveProviderConfigsByProductResponse RetrieveProviderConfigsByProduct(InventoryService_55.RetrieveProviderConfigsByProductRequest request) {
            return base.Channel.RetrieveProviderConfigsByProduct(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.RetrieveProviderConfigsByProductResponse> RetrieveProviderConfigsByProductAsync(InventoryService_55.RetrieveProviderConfigsByProductRequest request) {
            return base.Channel.RetrieveProviderConfigsByProductAsync(request);
        }
        
        public InventoryService_55.RetrieveAllProviderConfigsResponse RetrieveAllProviderConfigs(InventoryService_55.RetrieveAllProviderConfigsRequest request) {
            return base.Channel.RetrieveAllProviderConfigs(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.RetrieveAllProviderConfigsResponse> RetrieveAllProviderConfigsAsync(InventoryService_55.RetrieveAllProviderConfigsRequest request) {
            return base.Channel.RetrieveAllProviderConfigsAsync(request);
        }
        
        public InventoryService_55.ReconfigureProviderResponse1 ReconfigureProvider(InventoryService_55.ReconfigureProviderRequest request) {
            return base.Channel.ReconfigureProvider(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.ReconfigureProviderResponse1> ReconfigureProviderAsync(InventoryService_55.ReconfigureProviderRequest request) {
            return base.Channel.ReconfigureProviderAsync(request);
        }
        
        public InventoryService_55.UpdateInventoryServiceCategoryDescriptionResponse1 UpdateInventoryServiceCategoryDescription(InventoryService_55.UpdateInventoryServiceCategoryDescriptionRequest request) {
            return base.Channel.UpdateInventoryServiceCategoryDescription(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.UpdateInventoryServiceCategoryDescriptionResponse1> UpdateInventoryServiceCategoryDescriptionAsync(InventoryService_55.UpdateInventoryServiceCategoryDescriptionRequest request) {
            return base.Channel.UpdateInventoryServiceCategoryDescriptionAsync(request);
        }
        
        public InventoryService_55.DeleteInventoryServiceCategoryResponse1 DeleteInventoryServiceCategory(InventoryService_55.DeleteInventoryServiceCategoryRequest request) {
            return base.Channel.DeleteInventoryServiceCategory(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.DeleteInventoryServiceCategoryResponse1> DeleteInventoryServiceCategoryAsync(InventoryService_55.DeleteInventoryServiceCategoryRequest request) {
            return base.Channel.DeleteInventoryServiceCategoryAsync(request);
        }
        
        public InventoryService_55.CreateInventoryServiceTagResponse1 CreateInventoryServiceTag(InventoryService_55.CreateInventoryServiceTagRequest request) {
            return base.Channel.CreateInventoryServiceTag(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.CreateInventoryServiceTagResponse1> CreateInventoryServiceTagAsync(InventoryService_55.CreateInventoryServiceTagRequest request) {
            return base.Channel.CreateInventoryServiceTagAsync(request);
        }
        
        public InventoryService_55.UpdateInventoryServiceTagInfoResponse1 UpdateInventoryServiceTagInfo(InventoryService_55.UpdateInventoryServiceTagInfoRequest request) {
            return base.Channel.UpdateInventoryServiceTagInfo(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.UpdateInventoryServiceTagInfoResponse1> UpdateInventoryServiceTagInfoAsync(InventoryService_55.UpdateInventoryServiceTagInfoRequest request) {
            return base.Channel.UpdateInventoryServiceTagInfoAsync(request);
        }
        
        public InventoryService_55.DeleteInventoryServiceTagResponse1 DeleteInventoryServiceTag(InventoryService_55.DeleteInventoryServiceTagRequest request) {
            return base.Channel.DeleteInventoryServiceTag(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.DeleteInventoryServiceTagResponse1> DeleteInventoryServiceTagAsync(InventoryService_55.DeleteInventoryServiceTagRequest request) {
            return base.Channel.DeleteInventoryServiceTagAsync(request);
        }
        
        public InventoryService_55.CreateInventoryServiceCategoryResponse1 CreateInventoryServiceCategory(InventoryService_55.CreateInventoryServiceCategoryRequest request) {
            return base.Channel.CreateInventoryServiceCategory(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.CreateInventoryServiceCategoryResponse1> CreateInventoryServiceCategoryAsync(InventoryService_55.CreateInventoryServiceCategoryRequest request) {
            return base.Channel.CreateInventoryServiceCategoryAsync(request);
        }
        
        public InventoryService_55.AttachInventoryServiceTagsToObjectResponse1 AttachInventoryServiceTagsToObject(InventoryService_55.AttachInventoryServiceTagsToObjectRequest request) {
            return base.Channel.AttachInventoryServiceTagsToObject(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.AttachInventoryServiceTagsToObjectResponse1> AttachInventoryServiceTagsToObjectAsync(InventoryService_55.AttachInventoryServiceTagsToObjectRequest request) {
            return base.Channel.AttachInventoryServiceTagsToObjectAsync(request);
        }
        
        public InventoryService_55.DetachInventoryServiceTagsFromObjectResponse1 DetachInventoryServiceTagsFromObject(InventoryService_55.DetachInventoryServiceTagsFromObjectRequest request) {
            return base.Channel.DetachInventoryServiceTagsFromObject(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.DetachInventoryServiceTagsFromObjectResponse1> DetachInventoryServiceTagsFromObjectAsync(InventoryService_55.DetachInventoryServiceTagsFromObjectRequest request) {
            return base.Channel.DetachInventoryServiceTagsFromObjectAsync(request);
        }
        
        public InventoryService_55.EnumerateInventoryServiceTagsResponse EnumerateInventoryServiceTags(InventoryService_55.EnumerateInventoryServiceTagsRequest request) {
            return base.Channel.EnumerateInventoryServiceTags(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.EnumerateInventoryServiceTagsResponse> EnumerateInventoryServiceTagsAsync(InventoryService_55.EnumerateInventoryServiceTagsRequest request) {
            return base.Channel.EnumerateInventoryServiceTagsAsync(request);
        }
        
        public InventoryService_55.EnumerateInventoryServiceCategoriesResponse EnumerateInventoryServiceCategories(InventoryService_55.EnumerateInventoryServiceCategoriesRequest request) {
            return base.Channel.EnumerateInventoryServiceCategories(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.EnumerateInventoryServiceCategoriesResponse> EnumerateInventoryServiceCategoriesAsync(InventoryService_55.EnumerateInventoryServiceCategoriesRequest request) {
            return base.Channel.EnumerateInventoryServiceCategoriesAsync(request);
        }
        
        public InventoryService_55.QueryAttachableInventoryServiceTagsResponse QueryAttachableInventoryServiceTags(InventoryService_55.QueryAttachableInventoryServiceTagsRequest request) {
            return base.Channel.QueryAttachableInventoryServiceTags(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.QueryAttachableInventoryServiceTagsResponse> QueryAttachableInventoryServiceTagsAsync(InventoryService_55.QueryAttachableInventoryServiceTagsRequest request) {
            return base.Channel.QueryAttachableInventoryServiceTagsAsync(request);
        }
        
        public InventoryService_55.QueryAttachedInventoryServiceObjectsResponse QueryAttachedInventoryServiceObjects(InventoryService_55.QueryAttachedInventoryServiceObjectsRequest request) {
            return base.Channel.QueryAttachedInventoryServiceObjects(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.QueryAttachedInventoryServiceObjectsResponse> QueryAttachedInventoryServiceObjectsAsync(InventoryService_55.QueryAttachedInventoryServiceObjectsRequest request) {
            return base.Channel.QueryAttachedInventoryServiceObjectsAsync(request);
        }
        
        public InventoryService_55.QueryAttachedInventoryServiceTagsResponse QueryAttachedInventoryServiceTags(InventoryService_55.QueryAttachedInventoryServiceTagsRequest request) {
            return base.Channel.QueryAttachedInventoryServiceTags(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.QueryAttachedInventoryServiceTagsResponse> QueryAttachedInventoryServiceTagsAsync(InventoryService_55.QueryAttachedInventoryServiceTagsRequest request) {
            return base.Channel.QueryAttachedInventoryServiceTagsAsync(request);
        }
        
        public InventoryService_55.QueryInventoryServiceTagsByCategoryResponse QueryInventoryServiceTagsByCategory(InventoryService_55.QueryInventoryServiceTagsByCategoryRequest request) {
            return base.Channel.QueryInventoryServiceTagsByCategory(request);
        }
        
        public System.Threading.Tasks.Task<InventoryService_55.QueryInventoryServiceTagsByCategoryResponse> QueryInventoryServiceTagsByCategoryAsync(InventoryService_55.QueryInventoryServiceTagsByCategoryRequest request) {
            return base.Channel.QueryInventoryServiceTagsByCategoryAsync(request);
        }
    }
}

namespace XmlSerializers.Optimizer.Generated {
    public delegate object ReaderMethodDelegate(bool isNullable, bool checkType);
}
