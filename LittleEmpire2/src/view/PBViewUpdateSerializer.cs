/*
 * Reads and writes PBViewUpdate through ProtoFields; a null obj on Read is replaced by a new
 * PBViewUpdate, whose lists all start empty.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUpdate for DataModelSerializer.</summary>
    public static class PBViewUpdateSerializer
    {
        public static global::view.PBViewUpdate Read(global::view.PBViewUpdate obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUpdate(), protoReader);
        public static void Write(global::view.PBViewUpdate obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
