/*
 * Static pair that routes the PBAllianceAllowRequestMessage envelope through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceAllowRequestMessage for DataModelSerializer.</summary>
    public static class PBAllianceAllowRequestMessageSerializer
    {
        public static global::rpc.PBAllianceAllowRequestMessage Read(global::rpc.PBAllianceAllowRequestMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceAllowRequestMessage(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged; no null substitution happens here, unlike in
        /// Read.
        /// </summary>
        public static void Write(global::rpc.PBAllianceAllowRequestMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
