namespace Renbevio.Client.User {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transport" +
        "")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Public_Transport_Near_By_Route))]
    public partial class Public_Transport_Route {
        
        private int Agency_IDField;
        
        private string Agency_Route_IDField;
        
        private string AlternateField;
        
        private string DescriptitionField;
        
        private string DirectionField;
        
        private System.DateTime First_ExitField;
        
        private int Internal_Route_IDField;
        
        private System.DateTime Last_ExitField;
        
        private string LineField;
        
        private string Route_ColorField;
        
        private string Route_Text_ColorField;
        
        private Renbevio.Client.User.Public_Transport_Route.Ravaliable_Route_Types Route_TypeField;
        
        private string Route_URLField;
        
        private string SignField;
        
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
        public string Agency_Route_ID {
            get {
                return this.Agency_Route_IDField;
            }
            set {
                this.Agency_Route_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Alternate {
            get {
                return this.AlternateField;
            }
            set {
                this.AlternateField = value;
            }
        }
        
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
        public string Direction {
            get {
                return this.DirectionField;
            }
            set {
                this.DirectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime First_Exit {
            get {
                return this.First_ExitField;
            }
            set {
                this.First_ExitField = value;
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
        public System.DateTime Last_Exit {
            get {
                return this.Last_ExitField;
            }
            set {
                this.Last_ExitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line {
            get {
                return this.LineField;
            }
            set {
                this.LineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_Color {
            get {
                return this.Route_ColorField;
            }
            set {
                this.Route_ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_Text_Color {
            get {
                return this.Route_Text_ColorField;
            }
            set {
                this.Route_Text_ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Renbevio.Client.User.Public_Transport_Route.Ravaliable_Route_Types Route_Type {
            get {
                return this.Route_TypeField;
            }
            set {
                this.Route_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_URL {
            get {
                return this.Route_URLField;
            }
            set {
                this.Route_URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sign {
            get {
                return this.SignField;
            }
            set {
                this.SignField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route.Ravaliable_Route_Types", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
            "rt")]
        public enum Ravaliable_Route_Types {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Tram_Streetcar_Light_rail = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Subway_Metro = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Rail = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Bus = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Ferry = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Cable_car = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Gondola = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Funicular = 7,
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Near_By_Route", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transp" +
        "ort")]
    public partial class Public_Transport_Near_By_Route : Public_Transport_Route {
        
        private System.Collections.Generic.List<Near_By_Route_Stop> Stops_ArroundField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Near_By_Route_Stop> Stops_Arround {
            get {
                return this.Stops_ArroundField;
            }
            set {
                this.Stops_ArroundField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Near_By_Route_Stop", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Trans" +
        "port")]
    public partial class Near_By_Route_Stop : Route_Stop {
        
        private System.Collections.Generic.List<string> AnnoucmentsField;
        
        private double Distance_From_MeField;
        
        private string Shape_IDField;
        
        private System.Collections.Generic.List<Stop_Timing_Data> Stop_TimigField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Annoucments {
            get {
                return this.AnnoucmentsField;
            }
            set {
                this.AnnoucmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Distance_From_Me {
            get {
                return this.Distance_From_MeField;
            }
            set {
                this.Distance_From_MeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shape_ID {
            get {
                return this.Shape_IDField;
            }
            set {
                this.Shape_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Stop_Timing_Data> Stop_Timig {
            get {
                return this.Stop_TimigField;
            }
            set {
                this.Stop_TimigField = value;
            }
        }
    }
}
