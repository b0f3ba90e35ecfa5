/*
 * Connects PBSacrificeHeroMessage.PBResponse to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSacrificeHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSacrificeHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse, whose rewards list starts empty, before
        /// reading; a supplied instance is used as given.
        /// </summary>
        public static global::rpc.PBSacrificeHeroMessage.PBResponse Read(global::rpc.PBSacrificeHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSacrificeHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSacrificeHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
