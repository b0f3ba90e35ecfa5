/*
 * Connects PBSelectHeroMessage.PBRequest to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSelectHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSelectHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, with gid 0, before reading; a supplied
        /// instance is read into as given.
        /// </summary>
        public static global::rpc.PBSelectHeroMessage.PBRequest Read(global::rpc.PBSelectHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSelectHeroMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSelectHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
