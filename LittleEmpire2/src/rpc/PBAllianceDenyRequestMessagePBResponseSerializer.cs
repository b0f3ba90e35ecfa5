/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less deny response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDenyRequestMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceDenyRequestMessagePBResponseSerializer
    {
        /// <summary>
        /// Supplies a new response when obj is null, so a read always has a concrete object to work
        /// on.
        /// </summary>
        public static global::rpc.PBAllianceDenyRequestMessage.PBResponse Read(global::rpc.PBAllianceDenyRequestMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDenyRequestMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write; no instance is created on this path.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDenyRequestMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
