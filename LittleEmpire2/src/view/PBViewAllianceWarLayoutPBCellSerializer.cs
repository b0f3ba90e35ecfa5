/*
 * Static read and write pair that passes PBViewAllianceWarLayout.PBCell to the ProtoFields
 * helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceWarLayout.PBCell for DataModelSerializer.</summary>
    public static class PBViewAllianceWarLayoutPBCellSerializer
    {
        /// <summary>
        /// A null obj becomes a new cell before the call, so ProtoFields.Read always has a target.
        /// </summary>
        public static global::view.PBViewAllianceWarLayout.PBCell Read(global::view.PBViewAllianceWarLayout.PBCell obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceWarLayout.PBCell(), protoReader);
        public static void Write(global::view.PBViewAllianceWarLayout.PBCell obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
