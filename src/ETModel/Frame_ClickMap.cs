/*
 * Protobuf message of three floats, X, Y and Z, as fields 1 to 3.
 */
using ProtoBuf;

namespace ETModel
{
    [ProtoContract]
    public class Frame_ClickMap
    {
        [ProtoMember(1)]
        public float X { get; set; }

        [ProtoMember(2)]
        public float Y { get; set; }

        [ProtoMember(3)]
        public float Z { get; set; }
    }
}
