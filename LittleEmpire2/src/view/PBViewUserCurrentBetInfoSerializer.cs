/*
 * Forwards PBViewUserCurrentBetInfo to ProtoFields. Read substitutes a fresh instance when obj is
 * null and returns what ProtoFields.Read returns; Write passes obj on untouched.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserCurrentBetInfo for DataModelSerializer.</summary>
    public static class PBViewUserCurrentBetInfoSerializer
    {
        public static global::view.PBViewUserCurrentBetInfo Read(global::view.PBViewUserCurrentBetInfo obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserCurrentBetInfo(), protoReader);
        public static void Write(global::view.PBViewUserCurrentBetInfo obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
