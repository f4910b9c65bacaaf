namespace Renbevio.Client.Transport
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Questionnaire_Response", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Feedbacks")]
    public class Questionnaire_Response
    {
        
        private string Bus_NumberField;
        
        private string CommentsField;
        
        private string DirectionField;
        
        private string Driver_NameField;
        
        private System.Collections.Generic.List<User_Feedback_Item> ItemsField;
        
        private string Line_NumberField;
        
        private System.DateTime Occour_TimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bus_Number {
            get {
                return this.Bus_NumberField;
            }
            set {
                this.Bus_NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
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
        public string Driver_Name {
            get {
                return this.Driver_NameField;
            }
            set {
                this.Driver_NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<User_Feedback_Item> Items
        {
            get
            {
                return this.ItemsField;
            }
            set
            {
                this.ItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line_Number {
            get {
                return this.Line_NumberField;
            }
            set {
                this.Line_NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Occour_Time {
            get {
                return this.Occour_TimeField;
            }
            set {
                this.Occour_TimeField = value;
            }
        }
    }
}
