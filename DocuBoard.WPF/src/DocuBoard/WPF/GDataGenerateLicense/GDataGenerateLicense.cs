using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace DocuBoard.WPF.GDataGenerateLicense
{
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.3752.0")]
    [XmlType(Namespace="https://ews-test.gdatasoftware.com/")]
    public partial class auth : INotifyPropertyChanged {
        private string loginIdField;
        private string dateTimeField;
        private string signatureField;

        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loginId
        {
            get {
                return this.loginIdField;
            }
            set {
                this.loginIdField = value;
                this.RaisePropertyChanged("loginId");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dateTime
        {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
                this.RaisePropertyChanged("dateTime");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string signature
        {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                this.RaisePropertyChanged("signature");
            }
        }
        [field:System.NonSerializedAttribute()]

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.3752.0")]
    [XmlType(Namespace="https://ews-test.gdatasoftware.com/")]
    public partial class licenseResponse : INotifyPropertyChanged {
        
        private string identifierField;
        
        private string userNameField;
        
        private string passwordField;

        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identifier
        {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
                this.RaisePropertyChanged("identifier");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userName
        {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("userName");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password
        {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("password");
            }
        }
        [field:System.NonSerializedAttribute()]

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.3752.0")]
    [XmlType(Namespace="https://ews-test.gdatasoftware.com/")]
    public partial class generatelicenseResponse : INotifyPropertyChanged {
        private string statusField;
        private licenseResponse licenseResponseField;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public licenseResponse licenseResponse
        {
            get {
                return this.licenseResponseField;
            }
            set {
                this.licenseResponseField = value;
                this.RaisePropertyChanged("licenseResponse");
            }
        }
        [field:System.NonSerializedAttribute()]

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.3752.0")]
    [XmlType(Namespace="https://ews-test.gdatasoftware.com/")]
    public partial class customer : INotifyPropertyChanged {
        private string salutationField;
        private string companyField;
        private string firstNameField;
        private string lastNameField;
        private string streetField;
        private string additionField;
        private string cityField;
        private string postCodeField;
        private string countryField;
        private string emailField;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string salutation
        {
            get {
                return this.salutationField;
            }
            set {
                this.salutationField = value;
                this.RaisePropertyChanged("salutation");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string company
        {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("company");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firstName
        {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("firstName");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lastName
        {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("lastName");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string street
        {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string addition
        {
            get {
                return this.additionField;
            }
            set {
                this.additionField = value;
                this.RaisePropertyChanged("addition");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string city
        {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string postCode
        {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
                this.RaisePropertyChanged("postCode");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string country
        {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string email
        {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("email");
            }
        }
        [field:System.NonSerializedAttribute()]

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.3752.0")]
    [XmlType(Namespace="https://ews-test.gdatasoftware.com/")]
    public partial class generate : INotifyPropertyChanged {
        
        private float versionField;
        
        private string productField;
        
        private string durationField;
        
        private bool unlimitedField;
        
        private string licensesField;
        
        private customer customerField;
        
        public generate() {
            this.durationField = "12";
            this.unlimitedField = false;
            this.licensesField = "0";
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("version");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product
        {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
                this.RaisePropertyChanged("product");
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [System.ComponentModel.DefaultValueAttribute("12")]
        public string duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
                this.RaisePropertyChanged("duration");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool unlimited
        {
            get {
                return this.unlimitedField;
            }
            set {
                this.unlimitedField = value;
                this.RaisePropertyChanged("unlimited");
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
                this.RaisePropertyChanged("licenses");
            }
        }
        
        [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
                this.RaisePropertyChanged("customer");
            }
        }
        [field:System.NonSerializedAttribute()]

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThrough()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public partial class generatelicenseRequest {
        
        [MessageHeaderAttribute(Namespace="https://ews-test.gdatasoftware.com/")]
        public DocuBoard.WPF.GDataGenerateLicense.auth auth;
        
        [MessageBodyMemberAttribute(Namespace="https://ews-test.gdatasoftware.com/", Order=0)]
        public DocuBoard.WPF.GDataGenerateLicense.generate generate;
        
        public generatelicenseRequest() {
        }
        
        public generatelicenseRequest(DocuBoard.WPF.GDataGenerateLicense.auth auth, DocuBoard.WPF.GDataGenerateLicense.generate generate) {
            this.auth = auth;
            this.generate = generate;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThrough()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public partial class generatelicenseResponse1 {
        
        [MessageBodyMemberAttribute(Namespace="https://ews-test.gdatasoftware.com/", Order=0)]
        public DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse generatelicenseResponse;
        
        public generatelicenseResponse1() {
        }
        
        public generatelicenseResponse1(DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse generatelicenseResponse) {
            this.generatelicenseResponse = generatelicenseResponse;
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class licenseTypeClient : ClientBase<licenseType>, licenseType {
        
        public licenseTypeClient() {
        }
        
        public licenseTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public licenseTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public licenseTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public licenseTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse1 licenseType.generatelicense(DocuBoard.WPF.GDataGenerateLicense.generatelicenseRequest request) {
            return base.Channel.generatelicense(request);
        }
        
        public DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse generatelicense(DocuBoard.WPF.GDataGenerateLicense.auth auth, DocuBoard.WPF.GDataGenerateLicense.generate generate) {
            generatelicenseRequest inValue = new generatelicenseRequest();
            inValue.auth = auth;
            inValue.generate = generate;
            generatelicenseResponse1 retVal = ((licenseType)(this)).generatelicense(inValue);
            return retVal.generatelicenseResponse;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse1> licenseType.generatelicenseAsync(DocuBoard.WPF.GDataGenerateLicense.generatelicenseRequest request) {
            return base.Channel.generatelicenseAsync(request);
        }
        
        public System.Threading.Tasks.Task<DocuBoard.WPF.GDataGenerateLicense.generatelicenseResponse1> generatelicenseAsync(DocuBoard.WPF.GDataGenerateLicense.auth auth, DocuBoard.WPF.GDataGenerateLicense.generate generate) {
            generatelicenseRequest inValue = new generatelicenseRequest();
            inValue.auth = auth;
            inValue.generate = generate;
            return ((licenseType)(this)).generatelicenseAsync(inValue);
        }
    }
}
