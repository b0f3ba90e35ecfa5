/*
 * Static pass-throughs that bind the ProtoFields helpers to the create request type.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceCreateMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceCreateMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a fresh request so the reader always gets a target; the
        /// returned object is whatever ProtoFields.Read gives back.
        /// </summary>
        public static global::rpc.PBAllianceCreateMessage.PBRequest Read(global::rpc.PBAllianceCreateMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceCreateMessage.PBRequest(), protoReader);
        /// <summary>
        /// No null substitution happens here; obj reaches ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceCreateMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
