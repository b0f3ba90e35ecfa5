/*
 * Static pass-throughs that bind the ProtoFields helpers to the dismiss request.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDismissMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceDismissMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request before reading; the caller must use the returned
        /// object.
        /// </summary>
        public static global::rpc.PBAllianceDismissMessage.PBRequest Read(global::rpc.PBAllianceDismissMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDismissMessage.PBRequest(), protoReader);
        /// <summary>
        /// Writes obj through ProtoFields as given, with no null handling here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDismissMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
