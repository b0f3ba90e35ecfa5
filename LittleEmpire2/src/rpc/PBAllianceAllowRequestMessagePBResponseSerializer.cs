/*
 * Static pair that hands PBAllianceAllowRequestMessage.PBResponse to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceAllowRequestMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceAllowRequestMessagePBResponseSerializer
    {
        /// <summary>
        /// Substitutes a new PBResponse when obj is null, then returns what ProtoFields.Read gives
        /// back for it.
        /// </summary>
        public static global::rpc.PBAllianceAllowRequestMessage.PBResponse Read(global::rpc.PBAllianceAllowRequestMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceAllowRequestMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceAllowRequestMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
