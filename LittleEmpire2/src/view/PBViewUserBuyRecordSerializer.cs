/*
 * Forwards PBViewUserBuyRecord to ProtoFields. A null obj in Read becomes a new empty record;
 * Write passes obj through as given.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserBuyRecord for DataModelSerializer.</summary>
    public static class PBViewUserBuyRecordSerializer
    {
        public static global::view.PBViewUserBuyRecord Read(global::view.PBViewUserBuyRecord obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserBuyRecord(), protoReader);
        public static void Write(global::view.PBViewUserBuyRecord obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
