namespace Renbevio.Client.User {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class iGARLATOR_UserClient : System.ServiceModel.ClientBase<iGARLATOR_User>, iGARLATOR_User {
        private partial class iGARLATOR_UserClientChannel : System.ServiceModel.ClientBase<iGARLATOR_User>.ChannelBase<iGARLATOR_User>, iGARLATOR_User {
            public void EndM2_Set_User_Position_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
            }
        }
    }
}
