/*
 * Connects the PBSelectHeroMessage envelope to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSelectHeroMessage for DataModelSerializer.</summary>
    public static class PBSelectHeroMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before reading; otherwise the given instance is the
        /// target.
        /// </summary>
        public static global::rpc.PBSelectHeroMessage Read(global::rpc.PBSelectHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSelectHeroMessage(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSelectHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
