/*
 * Connects the PBSacrificeHeroMessage envelope to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSacrificeHeroMessage for DataModelSerializer.</summary>
    public static class PBSacrificeHeroMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before reading; otherwise the given instance is the
        /// target.
        /// </summary>
        public static global::rpc.PBSacrificeHeroMessage Read(global::rpc.PBSacrificeHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSacrificeHeroMessage(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSacrificeHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
