/*
 * Static read and write entry points for PBCheckVersionMessage.PBRequest, delegating to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCheckVersionMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCheckVersionMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with empty strings and zero ints, and the result of
        /// ProtoFields.Read is returned.
        /// </summary>
        public static global::rpc.PBCheckVersionMessage.PBRequest Read(global::rpc.PBCheckVersionMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCheckVersionMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged.
        /// </summary>
        public static void Write(global::rpc.PBCheckVersionMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
