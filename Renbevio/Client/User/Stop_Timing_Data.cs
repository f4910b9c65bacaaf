namespace Renbevio.Client.User {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Stop_Timing_Data", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
        "rt")]
    public class Stop_Timing_Data {
        
        private string HeadsignField;
        
        private System.Collections.Generic.List<Stop_Timing_Data.Route_Stop_Arrival_Item> TimingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Headsign {
            get {
                return this.HeadsignField;
            }
            set {
                this.HeadsignField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Stop_Timing_Data.Route_Stop_Arrival_Item> Timing {
            get {
                return this.TimingField;
            }
            set {
                this.TimingField = value;
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Stop_Timing_Data.Route_Stop_Arrival_Item", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
            "rt")]
        public class Route_Stop_Arrival_Item {
            
            private System.DateTime Real_TimeField;
            
            private string Real_Time_CommentField;
            
            private string Real_Time_Next_Arrival_CountdownField;
            
            private System.DateTime Schdule_TimeField;
            
            private string Trip_IDField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime Real_Time {
                get {
                    return this.Real_TimeField;
                }
                set {
                    this.Real_TimeField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Real_Time_Comment {
                get {
                    return this.Real_Time_CommentField;
                }
                set {
                    this.Real_Time_CommentField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Real_Time_Next_Arrival_Countdown {
                get {
                    return this.Real_Time_Next_Arrival_CountdownField;
                }
                set {
                    this.Real_Time_Next_Arrival_CountdownField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime Schdule_Time {
                get {
                    return this.Schdule_TimeField;
                }
                set {
                    this.Schdule_TimeField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Trip_ID {
                get {
                    return this.Trip_IDField;
                }
                set {
                    this.Trip_IDField = value;
                }
            }
        }
    }
}
