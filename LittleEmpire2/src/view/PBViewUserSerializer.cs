/*
 * Read and write entry points for PBViewUser that defer to the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUser for DataModelSerializer.</summary>
    public static class PBViewUserSerializer
    {
        /// <summary>
        /// A null obj is replaced by new PBViewUser(). The returned object is the read result.
        /// </summary>
        public static global::view.PBViewUser Read(global::view.PBViewUser obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUser(), protoReader);
        public static void Write(global::view.PBViewUser obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
