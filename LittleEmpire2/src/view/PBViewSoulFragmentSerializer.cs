/*
 * Reads and writes PBViewSoulFragment through ProtoFields; a null obj on Read becomes a new
 * instance, and callers should keep the instance Read returns.
 */
namespace view
{
    /// <summary>Reads and writes PBViewSoulFragment for DataModelSerializer.</summary>
    public static class PBViewSoulFragmentSerializer
    {
        public static global::view.PBViewSoulFragment Read(global::view.PBViewSoulFragment obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewSoulFragment(), protoReader);
        public static void Write(global::view.PBViewSoulFragment obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
