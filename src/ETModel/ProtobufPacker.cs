/*
 * Fills the given instance from the stream's protobuf bytes, using the instance's runtime type as
 * schema.
 */
using System.IO;
using ProtoBuf.Meta;

namespace ETModel
{
    public class ProtobufPacker : IMessagePacker
    {
        public object DeserializeFrom(object instance, MemoryStream stream)
        {
            return RuntimeTypeModel.Default.Deserialize(instance.GetType(), stream, instance);
        }
    }
}
