namespace Renbevio.Client.User {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="System_Login_Request", Namespace="http://transit-portal.example/GarlaTor_Services")]
    public partial class System_Login_Request {
        
        private string Application_IDField;
        
        private string Application_KeyField;
        
        private string Application_TypeField;
        
        private string Application_VersionField;
        
        private System_Login_RequestAuthentication_Method_Type Authentication_MetodField;
        
        private string IMEIField;
        
        private string IPField;
        
        private string Machine_NameField;
        
        private string PasswordField;
        
        private string Profile_IDField;
        
        private System.DateTime User_Login_TimeField;
        
        private string User_nameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Application_ID {
            get {
                return this.Application_IDField;
            }
            set {
                this.Application_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Application_Key {
            get {
                return this.Application_KeyField;
            }
            set {
                this.Application_KeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Application_Type {
            get {
                return this.Application_TypeField;
            }
            set {
                this.Application_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Application_Version {
            get {
                return this.Application_VersionField;
            }
            set {
                this.Application_VersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System_Login_RequestAuthentication_Method_Type Authentication_Metod {
            get {
                return this.Authentication_MetodField;
            }
            set {
                this.Authentication_MetodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                this.IPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Machine_Name {
            get {
                return this.Machine_NameField;
            }
            set {
                this.Machine_NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Profile_ID {
            get {
                return this.Profile_IDField;
            }
            set {
                this.Profile_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime User_Login_Time {
            get {
                return this.User_Login_TimeField;
            }
            set {
                this.User_Login_TimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User_name {
            get {
                return this.User_nameField;
            }
            set {
                this.User_nameField = value;
            }
        }
    }
}
