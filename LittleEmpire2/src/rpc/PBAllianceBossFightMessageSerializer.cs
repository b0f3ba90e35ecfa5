/*
 * Static pair that routes the PBAllianceBossFightMessage envelope through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossFightMessage for DataModelSerializer.</summary>
    public static class PBAllianceBossFightMessageSerializer
    {
        public static global::rpc.PBAllianceBossFightMessage Read(global::rpc.PBAllianceBossFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossFightMessage(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write unchanged; only Read replaces a null argument.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
