/*
 * Forwards the empty refresh request to ProtoFields, with a new instance substituted when a read
 * gets null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest first. Callers should use the return value.
        /// </summary>
        public static global::rpc.PBMistyRefreshMessage.PBRequest Read(global::rpc.PBMistyRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged, with no null check.
        /// </summary>
        public static void Write(global::rpc.PBMistyRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
