#pragma warning disable 1591

namespace DocuBoard.WPF.GDataGenerateLicense {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ews-test.gdatasoftware.com/", ConfigurationName="GDataGenerateLicense.licenseType")]
    public interface licenseType
    {
        [System.ServiceModel.OperationContractAttribute(Action="request", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse1 generatelicense(DocuBoard.WPF.GDataGenerateLicense.generatelicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="request", ReplyAction="*")]
        System.Threading.Tasks.Task<DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse1> generatelicenseAsync(DocuBoard.WPF.GDataGenerateLicense.generatelicenseRequest request);
    }
}
