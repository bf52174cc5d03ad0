using System;

namespace ETModel
{
    public class RpcException : Exception
    {
        public int Error { get; private set; }

        public RpcException(int error, string rpcStack) : base("Rpc error: " + error + "\r\n" + rpcStack)
        {
            Error = error;
        }
    }
}
