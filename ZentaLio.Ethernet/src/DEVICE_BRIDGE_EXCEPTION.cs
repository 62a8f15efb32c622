/*
 * Exception that DeviceBridge's Open and getRTS throw when the port's connection-state query
 * fails. It wraps the SA_ETHERNET_EXCEPTION as its inner exception, and its protected constructor
 * rebuilds it from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace ZentaLio.Ethernet
{
    [Serializable]
    public class DEVICE_BRIDGE_EXCEPTION : Exception
    {
        public DEVICE_BRIDGE_EXCEPTION()
        {
        }

        public DEVICE_BRIDGE_EXCEPTION(string message)
            : base(message)
        {
        }

        public DEVICE_BRIDGE_EXCEPTION(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected DEVICE_BRIDGE_EXCEPTION(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
