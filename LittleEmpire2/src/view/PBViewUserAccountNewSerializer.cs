/*
 * Read decodes into the given PBViewUserAccountNew, or into a new one when obj is null, and
 * returns whatever ProtoFields.Read returns; Write passes the object and writer straight to
 * ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserAccountNew for DataModelSerializer.</summary>
    public static class PBViewUserAccountNewSerializer
    {
        public static global::view.PBViewUserAccountNew Read(global::view.PBViewUserAccountNew obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserAccountNew(), protoReader);
        public static void Write(global::view.PBViewUserAccountNew obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
