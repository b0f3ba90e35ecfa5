/*
 * Moves BattleRoundState over the protobuf stream as an int32. Because the enum names no members,
 * Read returns whatever number arrives, cast without a check.
 */
namespace view
{
    /// <summary>Reads and writes BattleRoundState for DataModelSerializer.</summary>
    public static class BattleRoundStateSerializer
    {
        public static global::view.BattleRoundState Read(global::view.BattleRoundState obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.BattleRoundState)protoReader.ReadInt32();
        public static void Write(global::view.BattleRoundState obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
