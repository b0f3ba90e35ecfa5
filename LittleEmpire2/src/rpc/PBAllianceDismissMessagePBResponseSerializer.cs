/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less dismiss response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDismissMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceDismissMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a response when obj is null, so reading never starts without an instance.
        /// </summary>
        public static global::rpc.PBAllianceDismissMessage.PBResponse Read(global::rpc.PBAllianceDismissMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDismissMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDismissMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
