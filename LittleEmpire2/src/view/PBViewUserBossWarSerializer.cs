/*
 * Delegates PBViewUserBossWar to ProtoFields. Read supplies a new instance for a null obj and
 * returns the ProtoFields.Read result; Write hands obj over unchanged.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserBossWar for DataModelSerializer.</summary>
    public static class PBViewUserBossWarSerializer
    {
        public static global::view.PBViewUserBossWar Read(global::view.PBViewUserBossWar obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserBossWar(), protoReader);
        public static void Write(global::view.PBViewUserBossWar obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
