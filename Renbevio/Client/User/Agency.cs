namespace Renbevio.Client.User {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Agency", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
        "rt")]
    public class Agency {
        
        private string Agency_Info_URLField;
        
        private string Agency_NameField;
        
        private string Agency_PhoneField;
        
        private Agency.Display_Target_Type Display_TargetField;
        
        private bool Hide_By_DefaulField;
        
        private int IDField;
        
        private bool Is_Home_AgencyField;
        
        private string Logo_Icon_URLField;
        
        private string Trip_Planner_URLField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agency_Info_URL {
            get {
                return this.Agency_Info_URLField;
            }
            set {
                this.Agency_Info_URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agency_Name {
            get {
                return this.Agency_NameField;
            }
            set {
                this.Agency_NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agency_Phone {
            get {
                return this.Agency_PhoneField;
            }
            set {
                this.Agency_PhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Agency.Display_Target_Type Display_Target {
            get {
                return this.Display_TargetField;
            }
            set {
                this.Display_TargetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Hide_By_Defaul {
            get {
                return this.Hide_By_DefaulField;
            }
            set {
                this.Hide_By_DefaulField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Is_Home_Agency {
            get {
                return this.Is_Home_AgencyField;
            }
            set {
                this.Is_Home_AgencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Logo_Icon_URL {
            get {
                return this.Logo_Icon_URLField;
            }
            set {
                this.Logo_Icon_URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trip_Planner_URL {
            get {
                return this.Trip_Planner_URLField;
            }
            set {
                this.Trip_Planner_URLField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Agency.Display_Target_Type", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
            "rt")]
        public enum Display_Target_Type {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Map_And_list = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            List_Only = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Map_Only = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Not_For_Display = 3,
        }
    }
}
