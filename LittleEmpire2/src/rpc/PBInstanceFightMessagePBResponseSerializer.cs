/*
 * Hands PBInstanceFightMessage.PBResponse to ProtoFields for reading and writing, with nothing
 * stored between calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBInstanceFightMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse with empty heroLevelUp and reward lists and
        /// with summary and nextLevelplayback null.
        /// </summary>
        public static global::rpc.PBInstanceFightMessage.PBResponse Read(global::rpc.PBInstanceFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBInstanceFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
