using System.IO;

namespace ETModel
{
    public interface IMessagePacker
    {
        /// <summary>
        /// Fills instance from the message in stream and returns it.
        /// </summary>
        object DeserializeFrom(object instance, MemoryStream stream);
    }
}
