/*
 * Sends PBViewAllianceBoss through ProtoFields in both directions. Read replaces a null obj with a
 * new instance first.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceBoss for DataModelSerializer.</summary>
    public static class PBViewAllianceBossSerializer
    {
        public static global::view.PBViewAllianceBoss Read(global::view.PBViewAllianceBoss obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceBoss(), protoReader);
        /// <summary>
        /// Write passes obj through, null included.
        /// </summary>
        public static void Write(global::view.PBViewAllianceBoss obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
