/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less create response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceCreateMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceCreateMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new response before reading, so callers may pass null and use the
        /// returned instance.
        /// </summary>
        public static global::rpc.PBAllianceCreateMessage.PBResponse Read(global::rpc.PBAllianceCreateMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceCreateMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBAllianceCreateMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
