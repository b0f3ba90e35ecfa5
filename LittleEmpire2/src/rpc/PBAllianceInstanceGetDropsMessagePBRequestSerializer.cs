/*
 * Handles the get-drops request body in both directions through ProtoFields, and on read creates a
 * new PBRequest when the caller gives null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropsMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropsMessagePBRequestSerializer
    {
        /// <summary>
        /// The caller's instance, when supplied, is the object passed on, so data read lands in
        /// that instance.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetDropsMessage.PBRequest Read(global::rpc.PBAllianceInstanceGetDropsMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropsMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetDropsMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
