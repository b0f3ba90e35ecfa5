/*
 * Forwards PBViewUserGemShop to ProtoFields. Read falls back to a new empty instance when obj is
 * null; Write hands obj over unchanged.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserGemShop for DataModelSerializer.</summary>
    public static class PBViewUserGemShopSerializer
    {
        public static global::view.PBViewUserGemShop Read(global::view.PBViewUserGemShop obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserGemShop(), protoReader);
        public static void Write(global::view.PBViewUserGemShop obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
