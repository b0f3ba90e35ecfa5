/*
 * Passes PBRaidInstancePrepareMessage.PBRequest reads and writes to ProtoFields, guarding only the
 * read path against null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidInstancePrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRaidInstancePrepareMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, the read starts from a new request with difficulty and type both 0.
        /// </summary>
        public static global::rpc.PBRaidInstancePrepareMessage.PBRequest Read(global::rpc.PBRaidInstancePrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidInstancePrepareMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBRaidInstancePrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
