/*
 * Static pair that hands PBAllianceAllowRequestMessage.PBRequest to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceAllowRequestMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceAllowRequestMessagePBRequestSerializer
    {
        /// <summary>
        /// Substitutes a new PBRequest when obj is null, then returns what ProtoFields.Read gives
        /// back for it.
        /// </summary>
        public static global::rpc.PBAllianceAllowRequestMessage.PBRequest Read(global::rpc.PBAllianceAllowRequestMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceAllowRequestMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceAllowRequestMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
