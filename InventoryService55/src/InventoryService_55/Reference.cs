#pragma warning disable 1591

namespace InventoryService_55 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:inventoryservice")]
    public partial class CreateInventoryServiceCategoryResponse {
        private ManagedObjectReference returnvalField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference returnval {
            get {
                return this.returnvalField;
            }
            set {
                this.returnvalField = value;
            }
        }
    }
}

namespace InventoryService_55 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnumerateInventoryServiceTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnumerateInventoryServiceTagsResponse", Namespace="urn:inventoryservice", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("returnval", IsNullable=false)]
        public InventoryService_55.ManagedObjectReference[] EnumerateInventoryServiceTagsResponse1;
        
        public EnumerateInventoryServiceTagsResponse() {
        }
        
        public EnumerateInventoryServiceTagsResponse(InventoryService_55.ManagedObjectReference[] EnumerateInventoryServiceTagsResponse1) {
            this.EnumerateInventoryServiceTagsResponse1 = EnumerateInventoryServiceTagsResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnumerateInventoryServiceCategoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnumerateInventoryServiceCategoriesResponse", Namespace="urn:inventoryservice", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("returnval", IsNullable=false)]
        public InventoryService_55.ManagedObjectReference[] EnumerateInventoryServiceCategoriesResponse1;
        
        public EnumerateInventoryServiceCategoriesResponse() {
        }
        
        public EnumerateInventoryServiceCategoriesResponse(InventoryService_55.ManagedObjectReference[] EnumerateInventoryServiceCategoriesResponse1) {
            this.EnumerateInventoryServiceCategoriesResponse1 = EnumerateInventoryServiceCategoriesResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryAttachableInventoryServiceTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="QueryAttachableInventoryServiceTagsResponse", Namespace="urn:inventoryservice", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("returnval", IsNullable=false)]
        public InventoryService_55.ManagedObjectReference[] QueryAttachableInventoryServiceTagsResponse1;
        
        public QueryAttachableInventoryServiceTagsResponse() {
        }
        
        public QueryAttachableInventoryServiceTagsResponse(InventoryService_55.ManagedObjectReference[] QueryAttachableInventoryServiceTagsResponse1) {
            this.QueryAttachableInventoryServiceTagsResponse1 = QueryAttachableInventoryServiceTagsResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryAttachedInventoryServiceObjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="QueryAttachedInventoryServiceObjectsResponse", Namespace="urn:inventoryservice", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("returnval", DataType="anyURI", IsNullable=false)]
        public string[] QueryAttachedInventoryServiceObjectsResponse1;
        
        public QueryAttachedInventoryServiceObjectsResponse() {
        }
        
        public QueryAttachedInventoryServiceObjectsResponse(string[] QueryAttachedInventoryServiceObjectsResponse1) {
            this.QueryAttachedInventoryServiceObjectsResponse1 = QueryAttachedInventoryServiceObjectsResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryAttachedInventoryServiceTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="QueryAttachedInventoryServiceTagsResponse", Namespace="urn:inventoryservice", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("returnval", IsNullable=false)]
        public InventoryService_55.ManagedObjectReference[] QueryAttachedInventoryServiceTagsResponse1;
        
        public QueryAttachedInventoryServiceTagsResponse() {
        }
        
        public QueryAttachedInventoryServiceTagsResponse(InventoryService_55.ManagedObjectReference[] QueryAttachedInventoryServiceTagsResponse1) {
            this.QueryAttachedInventoryServiceTagsResponse1 = QueryAttachedInventoryServiceTagsResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryInventoryServiceTagsByCategoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="QueryInventoryServiceTagsByCategoryResponse", Namespace="urn:inventoryservice", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("returnval", IsNullable=false)]
        public InventoryService_55.ManagedObjectReference[] QueryInventoryServiceTagsByCategoryResponse1;
        
        public QueryInventoryServiceTagsByCategoryResponse() {
        }
        
        public QueryInventoryServiceTagsByCategoryResponse(InventoryService_55.ManagedObjectReference[] QueryInventoryServiceTagsByCategoryResponse1) {
            this.QueryInventoryServiceTagsByCategoryResponse1 = QueryInventoryServiceTagsByCategoryResponse1;
        }
    }
}

#pragma warning restore 1591
