/*
 * Read merges into the given PBViewUserAllianceBossWar, or a new one when obj is null, and returns
 * what ProtoFields.Read returns; Write passes the object to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserAllianceBossWar for DataModelSerializer.</summary>
    public static class PBViewUserAllianceBossWarSerializer
    {
        public static global::view.PBViewUserAllianceBossWar Read(global::view.PBViewUserAllianceBossWar obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserAllianceBossWar(), protoReader);
        public static void Write(global::view.PBViewUserAllianceBossWar obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
