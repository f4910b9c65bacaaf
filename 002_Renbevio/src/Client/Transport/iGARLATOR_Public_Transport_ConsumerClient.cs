namespace Renbevio.Client.Transport {
    using System.ServiceModel.Channels;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class iGARLATOR_Public_Transport_ConsumerClient : System.ServiceModel.ClientBase<iGARLATOR_Public_Transport_Consumer>, iGARLATOR_Public_Transport_Consumer {
        private partial class iGARLATOR_Public_Transport_ConsumerClientChannel : System.ServiceModel.ClientBase<iGARLATOR_Public_Transport_Consumer>.ChannelBase<iGARLATOR_Public_Transport_Consumer>, iGARLATOR_Public_Transport_Consumer {
            public void EndReport_Survey_Items(System.IAsyncResult result) {
                object[] _args = new object[0];
            }
        }
    }
}
