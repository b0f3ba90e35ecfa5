/*
 * Static pair that sends PBViewDestiny through the shared ProtoFields reader and writer, adding
 * only a null fallback on reads.
 */
namespace view
{
    /// <summary>Reads and writes PBViewDestiny for DataModelSerializer.</summary>
    public static class PBViewDestinySerializer
    {
        /// <summary>
        /// A null obj is replaced by a new, empty instance before reading, so ProtoFields.Read
        /// never receives null here.
        /// </summary>
        public static global::view.PBViewDestiny Read(global::view.PBViewDestiny obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewDestiny(), protoReader);
        public static void Write(global::view.PBViewDestiny obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
