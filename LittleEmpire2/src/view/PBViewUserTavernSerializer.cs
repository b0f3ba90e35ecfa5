/*
 * Read and write entry points for PBViewUserTavern, backed by the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserTavern for DataModelSerializer.</summary>
    public static class PBViewUserTavernSerializer
    {
        /// <summary>
        /// A null obj is replaced by new PBViewUserTavern() before reading. Write passes obj
        /// through as given.
        /// </summary>
        public static global::view.PBViewUserTavern Read(global::view.PBViewUserTavern obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserTavern(), protoReader);
        public static void Write(global::view.PBViewUserTavern obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
