/*
 * Bridges the evolve request body, with heroGid and nextStar, to ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEvolveHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEvolveHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with both ints at 0 before reading.
        /// </summary>
        public static global::rpc.PBEvolveHeroMessage.PBRequest Read(global::rpc.PBEvolveHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEvolveHeroMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded as given.
        /// </summary>
        public static void Write(global::rpc.PBEvolveHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
