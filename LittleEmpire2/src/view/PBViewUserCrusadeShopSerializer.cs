/*
 * Delegates PBViewUserCrusadeShop to ProtoFields. Read creates a new shop when obj is null, so the
 * lists and nullable fields start in their default state.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserCrusadeShop for DataModelSerializer.</summary>
    public static class PBViewUserCrusadeShopSerializer
    {
        public static global::view.PBViewUserCrusadeShop Read(global::view.PBViewUserCrusadeShop obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserCrusadeShop(), protoReader);
        public static void Write(global::view.PBViewUserCrusadeShop obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
