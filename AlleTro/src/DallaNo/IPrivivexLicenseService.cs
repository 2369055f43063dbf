/*
 * Declares a WCF service contract for a licence service and the two data contracts its answers
 * use. Each operation comes as a pair: a blocking method and a Task method whose OperationContract
 * Name points at the same operation, so both reach one service operation and a caller picks only
 * the calling style. The token collection is sent as a plain list of token entries under the
 * service's contract name and namespace. The activation key answer carries a status plus
 * ExtensionData.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace DallaNo
{
    /// <summary>
    /// The licence service contract the generated client (Reference.cs) calls: each operation in
    /// its plain and its task form.
    /// </summary>
    [ServiceContract(ConfigurationName = "DallaNo.IPrivivexLicenseService")]
    public interface IPrivivexLicenseService
    {
        /// <summary>
        /// The Hello operations take or return plain strings and no licence data; like every Async
        /// twin here, HelloServerAsync sends the same operation name as HelloServer.
        /// </summary>
        [OperationContract] string HelloServer(string Name);
        [OperationContract(Name = "HelloServer")] Task<string> HelloServerAsync(string Name);
        [OperationContract] string HelloDB();
        [OperationContract(Name = "HelloDB")] Task<string> HelloDBAsync();
        /// <summary>
        /// GetLicense returns the general answer type, which the machine-level activations also
        /// return, while ActivateLicense returns a status object directly.
        /// </summary>
        [OperationContract] PrivivexLicenseService_Return GetLicense(string LicenseKey_Enc, string MachineName_Enc, string Username_Enc);
        [OperationContract(Name = "GetLicense")] Task<PrivivexLicenseService_Return> GetLicenseAsync(string LicenseKey_Enc, string MachineName_Enc, string Username_Enc);
        /// <summary>
        /// WCF sends parameter names as element names in the request, so these sixteen names must
        /// keep matching the service's; renaming one changes the message, not just the C# call.
        /// </summary>
        [OperationContract] PrivivexLicenseService_StatusInfo ActivateLicense(string LicenseKey_Enc, string MachineName_Enc, string UserName_Enc, string ClientCurrentDate_Enc, string CustomField01_Enc, string CustomField02_Enc, string CustomField03_Enc, string CustomField04_Enc, string CustomField05_Enc, string CustomField06_Enc, string CustomField07_Enc, string CustomField08_Enc, string CustomField09_Enc, string CustomField10_Enc, string Token_Enc, string Version_Enc);
        [OperationContract(Name = "ActivateLicense")] Task<PrivivexLicenseService_StatusInfo> ActivateLicenseAsync(string LicenseKey_Enc, string MachineName_Enc, string UserName_Enc, string ClientCurrentDate_Enc, string CustomField01_Enc, string CustomField02_Enc, string CustomField03_Enc, string CustomField04_Enc, string CustomField05_Enc, string CustomField06_Enc, string CustomField07_Enc, string CustomField08_Enc, string CustomField09_Enc, string CustomField10_Enc, string Token_Enc, string Version_Enc);
        /// <summary>
        /// The machine-level variants build on one another: this one takes no user name,
        /// Multilanguage adds a language code, and WithActivationUser adds email, first name, last
        /// name and role on top of that.
        /// </summary>
        [OperationContract] PrivivexLicenseService_Return ActivateLicenseOnMachineLevel(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc);
        [OperationContract(Name = "ActivateLicenseOnMachineLevel")] Task<PrivivexLicenseService_Return> ActivateLicenseOnMachineLevelAsync(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc);
        [OperationContract] PrivivexLicenseService_Return ActivateLicenseOnMachineLevelMultilanguage(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc);
        [OperationContract(Name = "ActivateLicenseOnMachineLevelMultilanguage")] Task<PrivivexLicenseService_Return> ActivateLicenseOnMachineLevelMultilanguageAsync(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc);
        [OperationContract] PrivivexLicenseService_Return ActivateLicenseOnMachineLevelMultilanguageWithActivationUser(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc, string UserEmail_Enc, string UserFirstName_Enc, string UserLastName_Enc, string UserRole_Enc);
        [OperationContract(Name = "ActivateLicenseOnMachineLevelMultilanguageWithActivationUser")] Task<PrivivexLicenseService_Return> ActivateLicenseOnMachineLevelMultilanguageWithActivationUserAsync(string LicenseKey_Enc, string MachineName_Enc, string ClientCurrentDate_Enc, string Token_Enc, string Version_Enc, string LanguageCode_Enc, string UserEmail_Enc, string UserFirstName_Enc, string UserLastName_Enc, string UserRole_Enc);
        /// <summary>
        /// Both activation key operations take an authentication string and an email address and
        /// return the same answer type, whose only declared member is a status.
        /// </summary>
        [OperationContract] PrivivexLicenseService_ReturnActivationKey GetActivationKey(string Authentication, string Email);
        [OperationContract(Name = "GetActivationKey")] Task<PrivivexLicenseService_ReturnActivationKey> GetActivationKeyAsync(string Authentication, string Email);
        [OperationContract] PrivivexLicenseService_ReturnActivationKey GenerateActivationKey(string Authentication, string ContactEmail);
        [OperationContract(Name = "GenerateActivationKey")] Task<PrivivexLicenseService_ReturnActivationKey> GenerateActivationKeyAsync(string Authentication, string ContactEmail);
    }

    /// <summary>The tokens a licence answer carries.</summary>
    [System.Runtime.Serialization.CollectionDataContract(Name = "PrivivexLicenseService_TokenCollection", Namespace = "http://schemas.datacontract.org/2004/07/PrivivexLicenseService")]
    public class PrivivexLicenseService_TokenCollection : List<PrivivexLicenseService_TokenInfo>
    {
    }

    /// <summary>The answer to an activation key request: its status.</summary>
    [System.Runtime.Serialization.DataContract(Name = "PrivivexLicenseService_ReturnActivationKey", Namespace = "http://schemas.datacontract.org/2004/07/PrivivexLicenseService")]
    public class PrivivexLicenseService_ReturnActivationKey : System.Runtime.Serialization.IExtensibleDataObject
    {
        /// <summary>
        /// Members the deserializer does not recognise are kept here, so they go back out if this
        /// object is sent to the service again.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// StatusInfo is the only declared data member and is not marked required, so an answer
        /// that omits it leaves the property null.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public PrivivexLicenseService_StatusInfo StatusInfo { get; set; }
    }
}
