/*
 * Static pass-throughs that bind the ProtoFields helpers to the dismiss envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDismissMessage for DataModelSerializer.</summary>
    public static class PBAllianceDismissMessageSerializer
    {
        /// <summary>
        /// A null obj yields a new envelope; the value from ProtoFields.Read is returned.
        /// </summary>
        public static global::rpc.PBAllianceDismissMessage Read(global::rpc.PBAllianceDismissMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDismissMessage(), protoReader);
        /// <summary>
        /// Forwards the envelope unchanged, null members included.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDismissMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
