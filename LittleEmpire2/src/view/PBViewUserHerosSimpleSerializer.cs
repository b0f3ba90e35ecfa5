/*
 * Routes PBViewUserHerosSimple through ProtoFields. Read creates a new wrapper when obj is null,
 * starting with an empty heros list, and returns what ProtoFields.Read returns.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserHerosSimple for DataModelSerializer.</summary>
    public static class PBViewUserHerosSimpleSerializer
    {
        public static global::view.PBViewUserHerosSimple Read(global::view.PBViewUserHerosSimple obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserHerosSimple(), protoReader);
        public static void Write(global::view.PBViewUserHerosSimple obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
