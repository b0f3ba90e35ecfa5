/*
 * Connects PBSacrificeHeroMessage.PBRequest to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSacrificeHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSacrificeHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, whose lists start empty, before reading; a
        /// supplied instance is read into as given.
        /// </summary>
        public static global::rpc.PBSacrificeHeroMessage.PBRequest Read(global::rpc.PBSacrificeHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSacrificeHeroMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSacrificeHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
