/*
 * Passes a PBWorldBossFightMessage.PBRequest and a protobuf-net reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWorldBossFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest (gid 0, layout null) before ProtoFields.Read
        /// is called, and that call's result is returned.
        /// </summary>
        public static global::rpc.PBWorldBossFightMessage.PBRequest Read(global::rpc.PBWorldBossFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWorldBossFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
