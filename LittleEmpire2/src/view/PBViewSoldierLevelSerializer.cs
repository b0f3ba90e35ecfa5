/*
 * Wraps ProtoFields to read and write PBViewSoldierLevel. Read substitutes a fresh instance when
 * obj is null; Write passes obj through unchecked, null included.
 */
namespace view
{
    /// <summary>Reads and writes PBViewSoldierLevel for DataModelSerializer.</summary>
    public static class PBViewSoldierLevelSerializer
    {
        public static global::view.PBViewSoldierLevel Read(global::view.PBViewSoldierLevel obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewSoldierLevel(), protoReader);
        public static void Write(global::view.PBViewSoldierLevel obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
