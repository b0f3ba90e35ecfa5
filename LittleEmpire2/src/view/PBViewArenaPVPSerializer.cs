/*
 * Bridges PBViewArenaPVP to the shared ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewArenaPVP for DataModelSerializer.</summary>
    public static class PBViewArenaPVPSerializer
    {
        /// <summary>
        /// Null obj is replaced with a new instance before ProtoFields.Read runs.
        /// </summary>
        public static global::view.PBViewArenaPVP Read(global::view.PBViewArenaPVP obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewArenaPVP(), protoReader);
        public static void Write(global::view.PBViewArenaPVP obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
