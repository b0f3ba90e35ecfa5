/*
 * Passes a PBWorldBossPrepareMessage.PBRequest and a protobuf-net reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossPrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWorldBossPrepareMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest, a type with no declared fields, and that instance
        /// goes to ProtoFields.Read, whose result is returned.
        /// </summary>
        public static global::rpc.PBWorldBossPrepareMessage.PBRequest Read(global::rpc.PBWorldBossPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossPrepareMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWorldBossPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
