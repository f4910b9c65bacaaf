namespace Renbevio.Client.User {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Msg_Ticker", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Geographical_Ba" +
        "sed")]
    public partial class Msg_Ticker {
        
        private string Ticker_ColorField;
        
        private int Ticker_IDField;
        
        private string Ticker_TextField;
        
        private int Ticker_TypeField;
        
        private string Ticker_UrlField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ticker_Color {
            get {
                return this.Ticker_ColorField;
            }
            set {
                this.Ticker_ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ticker_ID {
            get {
                return this.Ticker_IDField;
            }
            set {
                this.Ticker_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ticker_Text {
            get {
                return this.Ticker_TextField;
            }
            set {
                this.Ticker_TextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ticker_Type {
            get {
                return this.Ticker_TypeField;
            }
            set {
                this.Ticker_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ticker_Url {
            get {
                return this.Ticker_UrlField;
            }
            set {
                this.Ticker_UrlField = value;
            }
        }
    }
}
