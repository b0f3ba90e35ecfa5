/*
 * Carries ForwardBattleGameEventType as a raw int32 on the protobuf stream.
 */
namespace view
{
    /// <summary>Reads and writes ForwardBattleGameEventType for DataModelSerializer.</summary>
    public static class ForwardBattleGameEventTypeSerializer
    {
        /// <summary>
        /// Each incoming number is cast straight to the enum, which names no members. The obj
        /// argument is ignored.
        /// </summary>
        public static global::view.ForwardBattleGameEventType Read(global::view.ForwardBattleGameEventType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.ForwardBattleGameEventType)protoReader.ReadInt32();
        public static void Write(global::view.ForwardBattleGameEventType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
