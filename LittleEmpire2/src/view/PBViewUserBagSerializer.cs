/*
 * Forwards PBViewUserBag to ProtoFields. Read allocates a new bag when obj is null and otherwise
 * passes the caller's instance; Write passes obj through unchanged.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserBag for DataModelSerializer.</summary>
    public static class PBViewUserBagSerializer
    {
        public static global::view.PBViewUserBag Read(global::view.PBViewUserBag obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserBag(), protoReader);
        public static void Write(global::view.PBViewUserBag obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
