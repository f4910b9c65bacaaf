namespace Renbevio.Client.User {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Physical_Stop", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
        "rt")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Route_Stop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Near_By_Route_Stop))]
    public class Physical_Stop {
        
        private string DescriptitionField;
        
        private bool IS_FavoriteField;
        
        private int Internal_Stop_IDField;
        
        private string Location_TypeField;
        
        private string NameField;
        
        private General_Position On_Route_PositionField;
        
        private General_Position PositionField;
        
        private string Stop_CodeField;
        
        private string Stop_IDField;
        
        private string URLField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descriptition {
            get {
                return this.DescriptitionField;
            }
            set {
                this.DescriptitionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_Favorite {
            get {
                return this.IS_FavoriteField;
            }
            set {
                this.IS_FavoriteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Stop_ID {
            get {
                return this.Internal_Stop_IDField;
            }
            set {
                this.Internal_Stop_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location_Type {
            get {
                return this.Location_TypeField;
            }
            set {
                this.Location_TypeField = value;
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
        public General_Position On_Route_Position {
            get {
                return this.On_Route_PositionField;
            }
            set {
                this.On_Route_PositionField = value;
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
        public string Stop_Code {
            get {
                return this.Stop_CodeField;
            }
            set {
                this.Stop_CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stop_ID {
            get {
                return this.Stop_IDField;
            }
            set {
                this.Stop_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string URL {
            get {
                return this.URLField;
            }
            set {
                this.URLField = value;
            }
        }
    }
}
