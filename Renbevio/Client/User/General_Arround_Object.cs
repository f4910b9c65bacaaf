namespace Renbevio.Client.User {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="General_Arround_Object", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.General")]
    public partial class General_Arround_Object {
        
        private string DescriptionField;
        
        private int Distance_From_MeField;
        
        private string InfoField;
        
        private int Internal_Agency_IDField;
        
        private int Item_IDField;
        
        private Renbevio.Client.User.General_Arround_Object.Item_Types Item_TypeField;
        
        private string NameField;
        
        private General_Position PositionField;
        
        private Public_Transport_Route RouteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Distance_From_Me {
            get {
                return this.Distance_From_MeField;
            }
            set {
                this.Distance_From_MeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Info {
            get {
                return this.InfoField;
            }
            set {
                this.InfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Agency_ID {
            get {
                return this.Internal_Agency_IDField;
            }
            set {
                this.Internal_Agency_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Item_ID {
            get {
                return this.Item_IDField;
            }
            set {
                this.Item_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Renbevio.Client.User.General_Arround_Object.Item_Types Item_Type {
            get {
                return this.Item_TypeField;
            }
            set {
                this.Item_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public General_Position Position {
            get {
                return this.PositionField;
            }
            set {
                this.PositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Public_Transport_Route Route {
            get {
                return this.RouteField;
            }
            set {
                this.RouteField = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="General_Arround_Object.Item_Types", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.General")]
        public enum Item_Types {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Bike = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Car = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Boat = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Train = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Tram = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Bus = 6,
        }
    }
}
