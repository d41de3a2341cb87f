using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Schema;
using System.Xml.Serialization;

// Generated-client types of the productive licence service (https://ews.gdatasoftware.com/), the ones the code uses.
namespace DocuBoard.WPF.GDataGenerateLicenseProductive
{
    [XmlType(Namespace = "https://ews.gdatasoftware.com/")]
    public partial class auth
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)] public string loginId { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)] public string dateTime { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)] public string signature { get; set; }
    }

    [XmlType(Namespace = "https://ews.gdatasoftware.com/")]
    public partial class licenseResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)] public string identifier { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)] public string userName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)] public string password { get; set; }
    }

    [XmlType(Namespace = "https://ews.gdatasoftware.com/")]
    public partial class generatelicenseResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer", Order = 0)] public string status { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)] public licenseResponse licenseResponse { get; set; }
    }

    [XmlType(Namespace = "https://ews.gdatasoftware.com/")]
    public partial class customer
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer", Order = 0)] public string salutation { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)] public string company { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)] public string firstName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)] public string lastName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)] public string street { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)] public string addition { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)] public string city { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)] public string postCode { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)] public string country { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)] public string email { get; set; }
    }

    [XmlType(Namespace = "https://ews.gdatasoftware.com/")]
    public partial class generate
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)] public float version { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)] public string product { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer", Order = 2)] public string duration { get; set; } = "12";
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)] public bool unlimited { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer", Order = 4)] public string licenses { get; set; } = "0";
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)] public customer customer { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public partial class generatelicenseRequest
    {
        [MessageHeader(Namespace = "https://ews.gdatasoftware.com/")] public auth auth;
        [MessageBodyMember(Namespace = "https://ews.gdatasoftware.com/", Order = 0)] public generate generate;
    }

    [MessageContract(IsWrapped = false)]
    public partial class generatelicenseResponse1
    {
        [MessageBodyMember(Namespace = "https://ews.gdatasoftware.com/", Order = 0)] public generatelicenseResponse generatelicenseResponse;
    }

    public partial class licenseTypeClient : ClientBase<licenseType>, licenseType
    {
        public licenseTypeClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        generatelicenseResponse1 licenseType.generatelicense(generatelicenseRequest request) => Channel.generatelicense(request);

        Task<generatelicenseResponse1> licenseType.generatelicenseAsync(generatelicenseRequest request) => Channel.generatelicenseAsync(request);

        public Task<generatelicenseResponse1> generatelicenseAsync(auth auth, generate generate) =>
            ((licenseType)this).generatelicenseAsync(new generatelicenseRequest { auth = auth, generate = generate });
    }
}
