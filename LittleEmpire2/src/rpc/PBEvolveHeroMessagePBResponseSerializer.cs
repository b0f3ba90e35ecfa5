/*
 * Bridges the evolve response body, which maps no members, to ProtoFields in both directions,
 * keeping no state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEvolveHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEvolveHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj falls back to a new PBResponse, and ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBEvolveHeroMessage.PBResponse Read(global::rpc.PBEvolveHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEvolveHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBEvolveHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
