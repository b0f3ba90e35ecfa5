/*
 * Read and Write for PBViewHero only forward to ProtoFields. Read supplies a fresh PBViewHero when
 * it is given null, while Write forwards its argument exactly as received.
 */
namespace view
{
    /// <summary>Reads and writes PBViewHero for DataModelSerializer.</summary>
    public static class PBViewHeroSerializer
    {
        public static global::view.PBViewHero Read(global::view.PBViewHero obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewHero(), protoReader);
        public static void Write(global::view.PBViewHero obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
