/*
 * Read fills the given PBViewUserAdvanceFormation, or a new one when obj is null, and returns the
 * result of ProtoFields.Read; Write hands the object to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserAdvanceFormation for DataModelSerializer.</summary>
    public static class PBViewUserAdvanceFormationSerializer
    {
        public static global::view.PBViewUserAdvanceFormation Read(global::view.PBViewUserAdvanceFormation obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserAdvanceFormation(), protoReader);
        public static void Write(global::view.PBViewUserAdvanceFormation obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
