/*
 * Static bridge between PBViewAllianceMember and the generic ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceMember for DataModelSerializer.</summary>
    public static class PBViewAllianceMemberSerializer
    {
        /// <summary>
        /// If obj is null a new member message is created first, so ProtoFields.Read always
        /// receives a target.
        /// </summary>
        public static global::view.PBViewAllianceMember Read(global::view.PBViewAllianceMember obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceMember(), protoReader);
        public static void Write(global::view.PBViewAllianceMember obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
