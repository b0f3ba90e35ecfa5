/*
 * Binds PBViewForwardBattleUser to the shared ProtoFields reader and writer via two static
 * methods.
 */
namespace view
{
    /// <summary>Reads and writes PBViewForwardBattleUser for DataModelSerializer.</summary>
    public static class PBViewForwardBattleUserSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new instance, whose topLayout starts as an empty list.
        /// </summary>
        public static global::view.PBViewForwardBattleUser Read(global::view.PBViewForwardBattleUser obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewForwardBattleUser(), protoReader);
        public static void Write(global::view.PBViewForwardBattleUser obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
