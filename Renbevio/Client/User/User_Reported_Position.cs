namespace Renbevio.Client.User {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User_Reported_Position", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.General")]
    public partial class User_Reported_Position : General_Position {
        
        private double AltitudeField;
        
        private System.Collections.Generic.List<User_Reported_Position.Beacons> Beacons_ArroundField;
        
        private short BearingField;
        
        private System.DateTime GPS_TimeField;
        
        private System.DateTime Reported_onField;
        
        private double SpeedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Altitude {
            get {
                return this.AltitudeField;
            }
            set {
                this.AltitudeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<User_Reported_Position.Beacons> Beacons_Arround {
            get {
                return this.Beacons_ArroundField;
            }
            set {
                this.Beacons_ArroundField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Bearing {
            get {
                return this.BearingField;
            }
            set {
                this.BearingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime GPS_Time {
            get {
                return this.GPS_TimeField;
            }
            set {
                this.GPS_TimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Reported_on {
            get {
                return this.Reported_onField;
            }
            set {
                this.Reported_onField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Speed {
            get {
                return this.SpeedField;
            }
            set {
                this.SpeedField = value;
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="User_Reported_Position.Beacons", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.General")]
        public partial class Beacons {
            
            private int BearingField;
            
            private string DistanceField;
            
            private string IDField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Bearing {
                get {
                    return this.BearingField;
                }
                set {
                    this.BearingField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Distance {
                get {
                    return this.DistanceField;
                }
                set {
                    this.DistanceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string ID {
                get {
                    return this.IDField;
                }
                set {
                    this.IDField = value;
                }
            }
        }
    }
}
