/*
 * Routes the evolve envelope through ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEvolveHeroMessage for DataModelSerializer.</summary>
    public static class PBEvolveHeroMessageSerializer
    {
        /// <summary>
        /// A null obj yields a new envelope, held only by the return value.
        /// </summary>
        public static global::rpc.PBEvolveHeroMessage Read(global::rpc.PBEvolveHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEvolveHeroMessage(), protoReader);
        /// <summary>
        /// Hands obj on as given.
        /// </summary>
        public static void Write(global::rpc.PBEvolveHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
