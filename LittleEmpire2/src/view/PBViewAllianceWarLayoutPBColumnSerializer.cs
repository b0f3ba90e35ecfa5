/*
 * Forwards PBViewAllianceWarLayout.PBColumn messages to the shared ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceWarLayout.PBColumn for DataModelSerializer.</summary>
    public static class PBViewAllianceWarLayoutPBColumnSerializer
    {
        /// <summary>
        /// Creates an empty column when obj is null, so the helper never receives null; the
        /// helper's result is returned.
        /// </summary>
        public static global::view.PBViewAllianceWarLayout.PBColumn Read(global::view.PBViewAllianceWarLayout.PBColumn obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceWarLayout.PBColumn(), protoReader);
        public static void Write(global::view.PBViewAllianceWarLayout.PBColumn obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
