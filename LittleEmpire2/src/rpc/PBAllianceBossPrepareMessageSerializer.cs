/*
 * Static pair that routes the PBAllianceBossPrepareMessage envelope through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossPrepareMessage for DataModelSerializer.</summary>
    public static class PBAllianceBossPrepareMessageSerializer
    {
        public static global::rpc.PBAllianceBossPrepareMessage Read(global::rpc.PBAllianceBossPrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossPrepareMessage(), protoReader);
        /// <summary>
        /// Passes obj through untouched; a null obj is not replaced here, unlike in Read.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossPrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
