/*
 * Writes BattleState as its int32 value and reads it back by casting the stream's next int32,
 * without checking it against declared values.
 */
namespace view
{
    /// <summary>Reads and writes BattleState for DataModelSerializer.</summary>
    public static class BattleStateSerializer
    {
        public static global::view.BattleState Read(global::view.BattleState obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.BattleState)protoReader.ReadInt32();
        public static void Write(global::view.BattleState obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
