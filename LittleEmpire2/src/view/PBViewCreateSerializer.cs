/*
 * Routes PBViewCreate through ProtoFields for reading and writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewCreate for DataModelSerializer.</summary>
    public static class PBViewCreateSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBViewCreate, and ProtoFields.Read's return value is the
        /// result.
        /// </summary>
        public static global::view.PBViewCreate Read(global::view.PBViewCreate obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewCreate(), protoReader);
        /// <summary>
        /// Writes the object via ProtoFields as given.
        /// </summary>
        public static void Write(global::view.PBViewCreate obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
