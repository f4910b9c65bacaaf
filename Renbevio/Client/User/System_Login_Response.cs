namespace Renbevio.Client.User {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="System_Login_Response", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Authentication" +
        "")]
    public partial class System_Login_Response {
        
        private short Collect_User_Position_In_SecondsField;
        
        private int Default_Agency_IDField;
        
        private int Default_Search_Radius_in_MetersField;
        
        private string Error_DataField;
        
        private bool Logged_InField;
        
        private string Reference_URLField;
        
        private System.Collections.Generic.Dictionary<int, byte[]> SecurityIDField;
        
        private byte[] SecurityID_KEYField;
        
        private short Set_User_Position_In_SecondsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Collect_User_Position_In_Seconds {
            get {
                return this.Collect_User_Position_In_SecondsField;
            }
            set {
                this.Collect_User_Position_In_SecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Default_Agency_ID {
            get {
                return this.Default_Agency_IDField;
            }
            set {
                this.Default_Agency_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Default_Search_Radius_in_Meters {
            get {
                return this.Default_Search_Radius_in_MetersField;
            }
            set {
                this.Default_Search_Radius_in_MetersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Error_Data {
            get {
                return this.Error_DataField;
            }
            set {
                this.Error_DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Logged_In {
            get {
                return this.Logged_InField;
            }
            set {
                this.Logged_InField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference_URL {
            get {
                return this.Reference_URLField;
            }
            set {
                this.Reference_URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, byte[]> SecurityID {
            get {
                return this.SecurityIDField;
            }
            set {
                this.SecurityIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] SecurityID_KEY {
            get {
                return this.SecurityID_KEYField;
            }
            set {
                this.SecurityID_KEYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Set_User_Position_In_Seconds {
            get {
                return this.Set_User_Position_In_SecondsField;
            }
            set {
                this.Set_User_Position_In_SecondsField = value;
            }
        }
    }
}
