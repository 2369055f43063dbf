namespace DallaNo {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrivivexLicenseService_LicenseInfo", Namespace="http://schemas.datacontract.org/2004/07/PrivivexLicenseService")]
    public class PrivivexLicenseService_LicenseInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ActivationEndDateField;
        
        private string ActivationStartDateField;
        
        private string BCFManagerVersionField;
        
        private string ContactEmailField;
        
        private string ContactNameField;
        
        private string CustomField01Field;
        
        private string CustomField02Field;
        
        private string CustomField03Field;
        
        private string CustomField04Field;
        
        private string CustomField05Field;
        
        private string CustomField06Field;
        
        private string CustomField07Field;
        
        private string CustomField08Field;
        
        private string CustomField09Field;
        
        private string CustomField10Field;
        
        private string IsActiveField;
        
        private string LastActivationDateField;
        
        private string LicenseKeyField;
        
        private string LicenseTypeField;
        
        private string MachineNameField;
        
        private string SupportedPlatformsField;
        
        private string UserNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivationEndDate {
            get {
                return this.ActivationEndDateField;
            }
            set {
                this.ActivationEndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivationStartDate {
            get {
                return this.ActivationStartDateField;
            }
            set {
                this.ActivationStartDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BCFManagerVersion {
            get {
                return this.BCFManagerVersionField;
            }
            set {
                this.BCFManagerVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactEmail {
            get {
                return this.ContactEmailField;
            }
            set {
                this.ContactEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactName {
            get {
                return this.ContactNameField;
            }
            set {
                this.ContactNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField01 {
            get {
                return this.CustomField01Field;
            }
            set {
                this.CustomField01Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField02 {
            get {
                return this.CustomField02Field;
            }
            set {
                this.CustomField02Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField03 {
            get {
                return this.CustomField03Field;
            }
            set {
                this.CustomField03Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField04 {
            get {
                return this.CustomField04Field;
            }
            set {
                this.CustomField04Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField05 {
            get {
                return this.CustomField05Field;
            }
            set {
                this.CustomField05Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField06 {
            get {
                return this.CustomField06Field;
            }
            set {
                this.CustomField06Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField07 {
            get {
                return this.CustomField07Field;
            }
            set {
                this.CustomField07Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField08 {
            get {
                return this.CustomField08Field;
            }
            set {
                this.CustomField08Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField09 {
            get {
                return this.CustomField09Field;
            }
            set {
                this.CustomField09Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField10 {
            get {
                return this.CustomField10Field;
            }
            set {
                this.CustomField10Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastActivationDate {
            get {
                return this.LastActivationDateField;
            }
            set {
                this.LastActivationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseKey {
            get {
                return this.LicenseKeyField;
            }
            set {
                this.LicenseKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseType {
            get {
                return this.LicenseTypeField;
            }
            set {
                this.LicenseTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupportedPlatforms {
            get {
                return this.SupportedPlatformsField;
            }
            set {
                this.SupportedPlatformsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrivivexLicenseService_StatusInfo", Namespace="http://schemas.datacontract.org/2004/07/PrivivexLicenseService")]
    public class PrivivexLicenseService_StatusInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string IDField;
        
        private int ID_ERR_ALL_LICENSES_IN_USEField;
        
        private int ID_ERR_ARG_NULL_EXField;
        
        private int ID_ERR_DATE_NOT_CORRECTField;
        
        private int ID_ERR_DB_GENERALField;
        
        private int ID_ERR_GENERALField;
        
        private int ID_ERR_INVALID_LICENSE_KEYField;
        
        private int ID_ERR_INVALID_USER_AUTHENTICATIONField;
        
        private int ID_ERR_USER_AUTHENTICATION_MISSINGField;
        
        private int ID_OKField;
        
        private int ID_SHOW_MESSAGE_FROM_SERVICEField;
        
        private string MessageField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_ALL_LICENSES_IN_USE {
            get {
                return this.ID_ERR_ALL_LICENSES_IN_USEField;
            }
            set {
                this.ID_ERR_ALL_LICENSES_IN_USEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_ARG_NULL_EX {
            get {
                return this.ID_ERR_ARG_NULL_EXField;
            }
            set {
                this.ID_ERR_ARG_NULL_EXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_DATE_NOT_CORRECT {
            get {
                return this.ID_ERR_DATE_NOT_CORRECTField;
            }
            set {
                this.ID_ERR_DATE_NOT_CORRECTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_DB_GENERAL {
            get {
                return this.ID_ERR_DB_GENERALField;
            }
            set {
                this.ID_ERR_DB_GENERALField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_GENERAL {
            get {
                return this.ID_ERR_GENERALField;
            }
            set {
                this.ID_ERR_GENERALField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_INVALID_LICENSE_KEY {
            get {
                return this.ID_ERR_INVALID_LICENSE_KEYField;
            }
            set {
                this.ID_ERR_INVALID_LICENSE_KEYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_INVALID_USER_AUTHENTICATION {
            get {
                return this.ID_ERR_INVALID_USER_AUTHENTICATIONField;
            }
            set {
                this.ID_ERR_INVALID_USER_AUTHENTICATIONField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_ERR_USER_AUTHENTICATION_MISSING {
            get {
                return this.ID_ERR_USER_AUTHENTICATION_MISSINGField;
            }
            set {
                this.ID_ERR_USER_AUTHENTICATION_MISSINGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_OK {
            get {
                return this.ID_OKField;
            }
            set {
                this.ID_OKField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_SHOW_MESSAGE_FROM_SERVICE {
            get {
                return this.ID_SHOW_MESSAGE_FROM_SERVICEField;
            }
            set {
                this.ID_SHOW_MESSAGE_FROM_SERVICEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrivivexLicenseService_TokenInfo", Namespace="http://schemas.datacontract.org/2004/07/PrivivexLicenseService")]
    public class PrivivexLicenseService_TokenInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string EndDateField;
        
        private string LanguageCodeField;
        
        private string TokenField;
        
        private string VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageCode {
            get {
                return this.LanguageCodeField;
            }
            set {
                this.LanguageCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                this.TokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
}

namespace DallaNo
{
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrivivexLicenseServiceClient : System.ServiceModel.ClientBase<IPrivivexLicenseService>, IPrivivexLicenseService
    {
        public PrivivexLicenseServiceClient()
        {
        }

        public PrivivexLicenseServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public PrivivexLicenseServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrivivexLicenseServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrivivexLicenseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public string HelloServer(string Name)
        {
            return base.Channel.HelloServer(Name);
        }

        public System.Threading.Tasks.Task<string> HelloServerAsync(string Name)
        {
            return base.Channel.HelloServerAsync(Name);
        }

        public string HelloDB()
        {
            return base.Channel.HelloDB();
        }

        public System.Threading.Tasks.Task<string> HelloDBAsync()
        {
            return base.Channel.HelloDBAsync();
        }

        public PrivivexLicenseService_Return GetLicense(string LicenseKey_Enc, string MachineName_Enc, string Username_Enc)
        {
            return base.Channel.GetLicense(LicenseKey_Enc, MachineName_Enc, Username_Enc);
        }

        public System.Threading.Tasks.Task<PrivivexLicenseService_Return> GetLicenseAsync(string LicenseKey_Enc, string MachineName_Enc, string Username_Enc)
        {
            return base.Channel.GetLicenseAsync(LicenseKey_Enc, MachineName_Enc, Username_Enc);
        }

        public PrivivexLicenseService_StatusInfo ActivateLicense(string LicenseKey_Enc, string MachineName_Enc, string UserName_Enc, string ClientCurrentDate_Enc, string CustomField01_Enc, string CustomField02_Enc, string CustomField03_Enc, string CustomField04_Enc, string CustomField05_Enc, string CustomField06_Enc, string CustomField07_Enc, string CustomField08_Enc, string CustomField09_Enc, string CustomField10_Enc, string Token_Enc, string Version_Enc)
        {
            return base.Channel.ActivateLicense(LicenseKey_Enc, MachineName_Enc, UserName_Enc, ClientCurrentDate_Enc, CustomField01_Enc, CustomField02_Enc, CustomField03_Enc, CustomField04_Enc, CustomField05_Enc, CustomField06_Enc, CustomField07_Enc, CustomField08_Enc, CustomField09_Enc, CustomField10_Enc, Token_Enc, Version_Enc);
        }

        public System.Threading.Tasks.Task<PrivivexLicenseService_StatusInfo> ActivateLicenseAsync(string LicenseKey_Enc, string MachineName_Enc, string UserName_Enc, string ClientCurrentDate_Enc, string CustomField01_Enc, string CustomField02_Enc, string CustomField03_Enc, string CustomField04_Enc, string CustomField05_Enc, string CustomField06_Enc, string CustomField07_Enc, string CustomField08_Enc, string CustomField09_Enc, string CustomField10_Enc, string Token_Enc, string Version_Enc)
        {
            return base.Channel.ActivateLicenseAsync(LicenseKey_Enc, MachineName_Enc, UserName_Enc, ClientCurrentDate_Enc, CustomField01_Enc, CustomField02_Enc, CustomField03_Enc, CustomField04_Enc, CustomField05_Enc, CustomField06_Enc, CustomField07_Enc, CustomField08_Enc, CustomField09_Enc, CustomField10_Enc, Token_Enc, Version_Enc);
        }

        public PrivivexLicenseService_Return ActivateLicenseOnMachineLevel(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc)
        {
            return base.Channel.ActivateLicenseOnMachineLevel(LicenseKey_Enc, MachineName_Enc, ClientCurrentDate_Enc, Token_Enc, Version_Enc);
        }

        public System.Threading.Tasks.Task<PrivivexLicenseService_Return> ActivateLicenseOnMachineLevelAsync(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc)
        {
            return base.Channel.ActivateLicenseOnMachineLevelAsync(LicenseKey_Enc, MachineName_Enc, ClientCurrentDate_Enc, Token_Enc, Version_Enc);
        }

        public PrivivexLicenseService_Return ActivateLicenseOnMachineLevelMultilanguage(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc)
        {
            return base.Channel.ActivateLicenseOnMachineLevelMultilanguage(LicenseKey_Enc, MachineName_Enc, ClientCurrentDate_Enc, Token_Enc, Version_Enc, LanguageCode_Enc);
        }

        public System.Threading.Tasks.Task<PrivivexLicenseService_Return> ActivateLicenseOnMachineLevelMultilanguageAsync(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc)
        {
            return base.Channel.ActivateLicenseOnMachineLevelMultilanguageAsync(LicenseKey_Enc, MachineName_Enc, ClientCurrentDate_Enc, Token_Enc, Version_Enc, LanguageCode_Enc);
        }

        public PrivivexLicenseService_Return ActivateLicenseOnMachineLevelMultilanguageWithActivationUser(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc, string UserEmail_Enc, string UserFirstName_Enc, string UserLastName_Enc, string UserRole_Enc)
        {
            return base.Channel.ActivateLicenseOnMachineLevelMultilanguageWithActivationUser(LicenseKey_Enc, MachineName_Enc, ClientCurrentDate_Enc, Token_Enc, Version_Enc, LanguageCode_Enc, UserEmail_Enc, UserFirstName_Enc, UserLastName_Enc, UserRole_Enc);
        }

        public System.Threading.Tasks.Task<PrivivexLicenseService_Return> ActivateLicenseOnMachineLevelMultilanguageWithActivationUserAsync(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc, string UserEmail_Enc, string UserFirstName_Enc, string UserLastName_Enc, string UserRole_Enc)
        {
            return base.Channel.ActivateLicenseOnMachineLevelMultilanguageWithActivationUserAsync(LicenseKey_Enc, MachineName_Enc, ClientCurrentDate_Enc, Token_Enc, Version_Enc, LanguageCode_Enc, UserEmail_Enc, UserFirstName_Enc, UserLastName_Enc, UserRole_Enc);
        }

        public PrivivexLicenseService_ReturnActivationKey GetActivationKey(string Authentication, string Email)
        {
            return base.Channel.GetActivationKey(Authentication, Email);
        }

        public System.Threading.Tasks.Task<PrivivexLicenseService_ReturnActivationKey> GetActivationKeyAsync(string Authentication, string Email)
        {
            return base.Channel.GetActivationKeyAsync(Authentication, Email);
        }

        public PrivivexLicenseService_ReturnActivationKey GenerateActivationKey(string Authentication, string ContactEmail)
        {
            return base.Channel.GenerateActivationKey(Authentication, ContactEmail);
        }

        public System.Threading.Tasks.Task<PrivivexLicenseService_ReturnActivationKey> GenerateActivationKeyAsync(string Authentication, string ContactEmail)
        {
            return base.Channel.GenerateActivationKeyAsync(Authentication, ContactEmail);
        }
    }
}
