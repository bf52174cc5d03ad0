/*
 * Protobuf message carrying one long, UnitId, as field 1.
 */
using ProtoBuf;

namespace ETModel
{
    [ProtoContract]
    public class G2C_EnterMap
    {
        [ProtoMember(1)]
        public long UnitId { get; set; }
    }
}
