/*
 * Forwards PBViewUserRune reads and writes to the ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserRune for DataModelSerializer.</summary>
    public static class PBViewUserRuneSerializer
    {
        /// <summary>
        /// Read creates a rune when obj is null and returns the helper's result. Write performs no
        /// null check.
        /// </summary>
        public static global::view.PBViewUserRune Read(global::view.PBViewUserRune obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserRune(), protoReader);
        public static void Write(global::view.PBViewUserRune obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
