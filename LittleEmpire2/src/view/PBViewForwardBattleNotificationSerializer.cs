/*
 * Connects PBViewForwardBattleNotification to the shared ProtoFields reader and writer through two
 * static methods.
 */
namespace view
{
    /// <summary>Reads and writes PBViewForwardBattleNotification for DataModelSerializer.</summary>
    public static class PBViewForwardBattleNotificationSerializer
    {
        /// <summary>
        /// A null obj is swapped for a fresh instance, whose textParams list starts empty, before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::view.PBViewForwardBattleNotification Read(global::view.PBViewForwardBattleNotification obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewForwardBattleNotification(), protoReader);
        public static void Write(global::view.PBViewForwardBattleNotification obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
