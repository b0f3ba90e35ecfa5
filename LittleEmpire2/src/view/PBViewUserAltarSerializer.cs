/*
 * Read fills the given PBViewUserAltar, or a new one when obj is null, returning the result of
 * ProtoFields.Read; Write forwards to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserAltar for DataModelSerializer.</summary>
    public static class PBViewUserAltarSerializer
    {
        public static global::view.PBViewUserAltar Read(global::view.PBViewUserAltar obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserAltar(), protoReader);
        public static void Write(global::view.PBViewUserAltar obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
