/*
 * Reads and writes the PBRaidInstancePrepareMessage envelope through ProtoFields, replacing a null
 * obj with a new one on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidInstancePrepareMessage for DataModelSerializer.</summary>
    public static class PBRaidInstancePrepareMessageSerializer
    {
        /// <summary>
        /// ProtoFields.Read gets obj if it is non-null, or else a new envelope with all four parts
        /// null.
        /// </summary>
        public static global::rpc.PBRaidInstancePrepareMessage Read(global::rpc.PBRaidInstancePrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidInstancePrepareMessage(), protoReader);
        public static void Write(global::rpc.PBRaidInstancePrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
