/*
 * Routes a whole PBWorldBossPrepareMessage through ProtoFields for reading or writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossPrepareMessage for DataModelSerializer.</summary>
    public static class PBWorldBossPrepareMessageSerializer
    {
        /// <summary>
        /// If obj is null, a new outer message with all four members null is read into; the
        /// returned value comes from ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBWorldBossPrepareMessage Read(global::rpc.PBWorldBossPrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossPrepareMessage(), protoReader);
        public static void Write(global::rpc.PBWorldBossPrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
