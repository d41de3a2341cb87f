#pragma warning disable 1591

namespace DocuBoard.WPF.GDataDiscontinue {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ews-test.gdatasoftware.com/", ConfigurationName="GDataDiscontinue.discontinueType")]
    public interface discontinueType
    {
        [System.ServiceModel.OperationContractAttribute(Action="request", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DocuBoard.WPF.GDataDiscontinue.discontinueResponse1 discontinue(DocuBoard.WPF.GDataDiscontinue.discontinueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="request", ReplyAction="*")]
        System.Threading.Tasks.Task<DocuBoard.WPF.GDataDiscontinue.discontinueResponse1> discontinueAsync(DocuBoard.WPF.GDataDiscontinue.discontinueRequest request);
    }
}

#pragma warning restore 1591
