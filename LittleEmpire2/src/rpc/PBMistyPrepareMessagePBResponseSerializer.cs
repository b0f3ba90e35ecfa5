/*
 * Forwards the preparation response to ProtoFields, creating an instance for reads that start from
 * null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyPrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyPrepareMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse with an empty constrainData list and null playbacks.
        /// </summary>
        public static global::rpc.PBMistyPrepareMessage.PBResponse Read(global::rpc.PBMistyPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyPrepareMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write as given, including null.
        /// </summary>
        public static void Write(global::rpc.PBMistyPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
