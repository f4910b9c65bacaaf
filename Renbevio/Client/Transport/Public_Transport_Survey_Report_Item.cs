namespace Renbevio.Client.Transport
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Survey_Report_Item", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transport")]
    public class Public_Transport_Survey_Report_Item
    {
        
        private string Bus_NumberField;
        
        private string CommentsField;
        
        private string DirectionField;
        
        private string Driver_Name_NumberField;
        
        private int Item_IDField;
        
        private string Line_NumberField;
        
        private System.DateTime Occour_TimeField;
        
        private byte[] PictureField;
        
        private string RatingField;
        
        private System.DateTime Report_TimeField;
        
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
        public string Driver_Name_Number {
            get {
                return this.Driver_Name_NumberField;
            }
            set {
                this.Driver_Name_NumberField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Picture {
            get {
                return this.PictureField;
            }
            set {
                this.PictureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rating {
            get {
                return this.RatingField;
            }
            set {
                this.RatingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Report_Time {
            get {
                return this.Report_TimeField;
            }
            set {
                this.Report_TimeField = value;
            }
        }
    }
}
