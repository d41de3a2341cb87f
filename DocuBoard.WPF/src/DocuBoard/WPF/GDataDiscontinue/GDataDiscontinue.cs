using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Schema;
using System.Xml.Serialization;

// Generated-client types of the licence service's discontinue call, the ones the code uses.
namespace DocuBoard.WPF.GDataDiscontinue
{
    [XmlType(Namespace = "https://ews-test.gdatasoftware.com/")]
    public partial class auth
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)] public string loginId { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)] public string dateTime { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)] public string signature { get; set; }
    }

    [XmlType(Namespace = "https://ews-test.gdatasoftware.com/")]
    public partial class subscription
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)] public string identifier { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)] public string terminateOn { get; set; }
    }

    [XmlType(Namespace = "https://ews-test.gdatasoftware.com/")]
    public partial class discontinueResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer", Order = 0)] public string status { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class discontinueRequest
    {
        [MessageHeader(Namespace = "https://ews-test.gdatasoftware.com/")] public auth auth;
        [MessageBodyMember(Namespace = "https://ews-test.gdatasoftware.com/", Order = 0)] public subscription subscription;
    }

    [MessageContract(IsWrapped = false)]
    public partial class discontinueResponse1
    {
        [MessageBodyMember(Namespace = "https://ews-test.gdatasoftware.com/", Order = 0)] public discontinueResponse discontinueResponse;
    }

    public partial class discontinueTypeClient : ClientBase<discontinueType>, discontinueType
    {
        public discontinueTypeClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        discontinueResponse1 discontinueType.discontinue(discontinueRequest request) => Channel.discontinue(request);

        Task<discontinueResponse1> discontinueType.discontinueAsync(discontinueRequest request) => Channel.discontinueAsync(request);

        public Task<discontinueResponse1> discontinueAsync(auth auth, subscription subscription) =>
            ((discontinueType)this).discontinueAsync(new discontinueRequest { auth = auth, subscription = subscription });
    }
}
