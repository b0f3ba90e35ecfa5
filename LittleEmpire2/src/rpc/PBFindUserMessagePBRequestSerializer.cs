/*
 * Passes PBFindUserMessage.PBRequest values to ProtoFields for reading and writing, and adds only
 * the null-to-new substitution on the read side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFindUserMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBFindUserMessagePBRequestSerializer
    {
        /// <summary>
        /// obj ?? new gives ProtoFields.Read a non-null request even when the caller passes null.
        /// The returned instance is the result.
        /// </summary>
        public static global::rpc.PBFindUserMessage.PBRequest Read(global::rpc.PBFindUserMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFindUserMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBFindUserMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
