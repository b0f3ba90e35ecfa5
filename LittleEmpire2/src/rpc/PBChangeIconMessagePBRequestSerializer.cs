/*
 * Connects PBChangeIconMessage.PBRequest to ProtoFields, which does the actual field reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangeIconMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChangeIconMessagePBRequestSerializer
    {
        /// <summary>
        /// The given instance is read into; null yields a new PBRequest with gid at 0 as the
        /// target.
        /// </summary>
        public static global::rpc.PBChangeIconMessage.PBRequest Read(global::rpc.PBChangeIconMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangeIconMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBChangeIconMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
