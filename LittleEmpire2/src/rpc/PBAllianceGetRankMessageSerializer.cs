/*
 * Serializes the PBAllianceGetRankMessage envelope in both directions through the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetRankMessage for DataModelSerializer.</summary>
    public static class PBAllianceGetRankMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a fresh envelope before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceGetRankMessage Read(global::rpc.PBAllianceGetRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetRankMessage(), protoReader);
        /// <summary>
        /// Passes obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
