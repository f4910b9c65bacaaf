namespace Renbevio.Client.Transport.Tempuri {
    
    /// <summary>
    /// Result types of the older (tempuri) transport contract that its generated code names but
    /// does not hold; nothing calls that contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Survey_Items", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    public partial class Public_Transport_Survey_Items {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Questionnaire_Type_Detail", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    public partial class Questionnaire_Type_Detail {
    }
}
