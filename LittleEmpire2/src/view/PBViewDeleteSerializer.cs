/*
 * Routes PBViewDelete through ProtoFields for reading and writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewDelete for DataModelSerializer.</summary>
    public static class PBViewDeleteSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBViewDelete, and ProtoFields.Read's return value is the
        /// result.
        /// </summary>
        public static global::view.PBViewDelete Read(global::view.PBViewDelete obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewDelete(), protoReader);
        /// <summary>
        /// Passes the object to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::view.PBViewDelete obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
