using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Renbevio.Client
{
    /// <summary>
    /// Bindings of the two SOAP services: plain HTTP, with room for the larger lists.
    /// </summary>
    public static class BindingHelper
    {
        public static Binding GetUserBinding()
        {
            return GetBasicBinding();
        }

        public static Binding GetTransportBinding()
        {
            return GetBasicBinding();
        }

        static Binding GetBasicBinding()
        {
            return new BasicHttpBinding
            {
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue
            };
        }
    }
}
