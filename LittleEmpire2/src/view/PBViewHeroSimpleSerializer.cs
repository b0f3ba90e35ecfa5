/*
 * Forwards the simple hero view to ProtoFields. On Read a null argument is replaced by a new
 * PBViewHeroSimple before the call, and that call's result is returned. Write adds nothing of its
 * own.
 */
namespace view
{
    /// <summary>Reads and writes PBViewHeroSimple for DataModelSerializer.</summary>
    public static class PBViewHeroSimpleSerializer
    {
        public static global::view.PBViewHeroSimple Read(global::view.PBViewHeroSimple obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewHeroSimple(), protoReader);
        public static void Write(global::view.PBViewHeroSimple obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
