#pragma warning disable 1591

namespace DocuBoard.WPF.GDataGenerateLicenseProductive {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ews.gdatasoftware.com/", ConfigurationName="GDataGenerateLicense.licenseType")]
    public interface licenseType
    {
        [System.ServiceModel.OperationContractAttribute(Action="request", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DocuBoard.WPF.GDataGenerateLicenseProductive.generatelicenseResponse1 generatelicense(DocuBoard.WPF.GDataGenerateLicenseProductive.generatelicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="request", ReplyAction="*")]
        System.Threading.Tasks.Task<DocuBoard.WPF.GDataGenerateLicenseProductive.generatelicenseResponse1> generatelicenseAsync(DocuBoard.WPF.GDataGenerateLicenseProductive.generatelicenseRequest request);
    }
}

#pragma warning restore 1591
