namespace Renbevio.Client.Transport {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="iGARLATOR_Public_Transport_Consumer.Public_Transport_Survey_Types", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.Web_Services.Services")]
    public enum iGARLATOR_Public_Transport_ConsumerPublic_Transport_Survey_Types : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Embeded = 1
    }
}
