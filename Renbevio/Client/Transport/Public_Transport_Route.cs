namespace Renbevio.Client.Transport {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transport")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Renbevio.Client.Transport.Public_Transport_Route_Extended_Info))]
    public class Public_Transport_Route {
        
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
        
        private Public_Transport_Route.Ravaliable_Route_Types Route_TypeField;
        
        private string Route_URLField;
        
        private string SignField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Agency_ID {
            get {
                return this.Agency_IDField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Agency_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agency_Route_ID {
            get {
                return this.Agency_Route_IDField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Agency_Route_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Alternate {
            get {
                return this.AlternateField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.AlternateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descriptition {
            get {
                return this.DescriptitionField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.DescriptitionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direction {
            get {
                return this.DirectionField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.DirectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime First_Exit {
            get {
                return this.First_ExitField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.First_ExitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Route_ID {
            get {
                return this.Internal_Route_IDField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Internal_Route_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Last_Exit {
            get {
                return this.Last_ExitField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Last_ExitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line {
            get {
                return this.LineField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.LineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_Color {
            get {
                return this.Route_ColorField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Route_ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_Text_Color {
            get {
                return this.Route_Text_ColorField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Route_Text_ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Public_Transport_Route.Ravaliable_Route_Types Route_Type {
            get {
                return this.Route_TypeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Route_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_URL {
            get {
                return this.Route_URLField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.Route_URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sign {
            get {
                return this.SignField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.SignField = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route.Ravaliable_Route_Types", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpor" +
            "t")]
        public enum Ravaliable_Route_Types {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Tram_Streetcar_Light_rail,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Subway_Metro,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Rail,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Bus,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Ferry,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Cable_car,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Gondola,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Funicular,
        }
    }
}
