namespace Renbevio.Client.User {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route_Stop", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
        "rt")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Near_By_Route_Stop))]
    public class Route_Stop : Physical_Stop {
        
        private double Distance_From_StartField;
        
        private int Stop_SequenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Distance_From_Start {
            get {
                return this.Distance_From_StartField;
            }
            set {
                this.Distance_From_StartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Stop_Sequence {
            get {
                return this.Stop_SequenceField;
            }
            set {
                this.Stop_SequenceField = value;
            }
        }
    }
}
