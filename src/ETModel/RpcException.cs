/*
 * Failed remote call: keeps the error code and puts it, with the remote stack, into Message.
 */
using System;

namespace ETModel
{
    public class RpcException : Exception
    {
        public int Error { get; private set; }

        public RpcException(int error, string rpcStack) : base("remote call failed with code " + error + "\r\n" + rpcStack)
        {
            Error = error;
        }
    }
}
