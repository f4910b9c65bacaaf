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
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agency_Route_ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Alternate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descriptition {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direction {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime First_Exit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Route_ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Last_Exit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_Color {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_Text_Color {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Public_Transport_Route.Ravaliable_Route_Types Route_Type {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_URL {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sign {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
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
