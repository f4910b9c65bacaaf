namespace Renbevio.Client.User {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="System_Login_Request.Authentication_Method_Type", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Authentication" +
        "")]
    public enum System_Login_RequestAuthentication_Method_Type : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        By_Profile_ID = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        By_User_password = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No_Authentication_For_Test = 3,
    }
}
