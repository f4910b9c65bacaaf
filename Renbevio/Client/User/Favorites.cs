namespace Renbevio.Client.User {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Favorite_Item", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.User")]
    public partial class Favorite_Item {
        
        private Renbevio.Client.User.Favorite_Item.Favorites_Type Item_TypeField;
        
        private Route_Stop_Pair Route_StopField;
        
        private Planned_Trip TripField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Renbevio.Client.User.Favorite_Item.Favorites_Type Item_Type {
            get {
                return this.Item_TypeField;
            }
            set {
                this.Item_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Route_Stop_Pair Route_Stop {
            get {
                return this.Route_StopField;
            }
            set {
                this.Route_StopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Planned_Trip Trip {
            get {
                return this.TripField;
            }
            set {
                this.TripField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Favorite_Item.Favorites_Type", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.User")]
        public enum Favorites_Type {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route_Stop_Pair = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Trip_Point = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Deal = 3,
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route_Stop_Pair", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.User")]
    public partial class Route_Stop_Pair {
        
        private int Agency_IDField;
        
        private int Internal_Route_IDField;
        
        private int Internal_Stop_IDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Agency_ID {
            get {
                return this.Agency_IDField;
            }
            set {
                this.Agency_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Route_ID {
            get {
                return this.Internal_Route_IDField;
            }
            set {
                this.Internal_Route_IDField = value;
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
    }
}
