using System.Runtime.Serialization;

namespace DallaNo
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrivivexLicenseService_Return", Namespace="http://schemas.datacontract.org/2004/07/PrivivexLicenseService")]
    public class PrivivexLicenseService_Return : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private PrivivexLicenseService_LicenseInfo LicenseInfoField;

        private PrivivexLicenseService_StatusInfo StatusInfoField;

        private PrivivexLicenseService_TokenCollection TokenCollectionField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PrivivexLicenseService_LicenseInfo LicenseInfo
        {
            get
            {
                return this.LicenseInfoField;
            }
            set
            {
                this.LicenseInfoField = value;
            }
        }
        
        [global::System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public PrivivexLicenseService_StatusInfo StatusInfo
        {
            get
            {
                return this.StatusInfoField;
            }
            set
            {
                this.StatusInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PrivivexLicenseService_TokenCollection TokenCollection
        {
            get
            {
                return this.TokenCollectionField;
            }
            set
            {
                this.TokenCollectionField = value;
            }
        }
    }
}
