using System.Threading;

namespace ETModel
{
    public static class IdGenerater
    {
        private static long instanceId;

        /// <summary>
        /// A new id, larger than every one before it.
        /// </summary>
        public static long GenerateInstanceId()
        {
            return Interlocked.Increment(ref instanceId);
        }
    }
}
