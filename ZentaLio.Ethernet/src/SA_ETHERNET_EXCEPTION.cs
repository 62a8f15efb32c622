/*
 * Exception that DeviceBridge's Open and getRTS catch around the port's connection-state query and
 * rethrow inside DEVICE_BRIDGE_EXCEPTION. Its protected constructor supports deserializing it from
 * SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace ZentaLio.Ethernet
{
    [Serializable]
    public class SA_ETHERNET_EXCEPTION : Exception
    {
        public SA_ETHERNET_EXCEPTION()
        {
        }

        public SA_ETHERNET_EXCEPTION(string message)
            : base(message)
        {
        }

        public SA_ETHERNET_EXCEPTION(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected SA_ETHERNET_EXCEPTION(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
