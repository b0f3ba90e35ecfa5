/*
 * Runs PBViewUserSimple through the shared ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserSimple for DataModelSerializer.</summary>
    public static class PBViewUserSimpleSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new instance whose Specified flags are all false. Use the
        /// object Read returns.
        /// </summary>
        public static global::view.PBViewUserSimple Read(global::view.PBViewUserSimple obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserSimple(), protoReader);
        public static void Write(global::view.PBViewUserSimple obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
