/*
 * Sends ForwardChampionRound as its int32 value. ForwardChampionRound_Diamond goes out as 2 and
 * reading 2 gives it back; numbers above 4 cast through as unnamed values.
 */
namespace view
{
    /// <summary>Reads and writes ForwardChampionRound for DataModelSerializer.</summary>
    public static class ForwardChampionRoundSerializer
    {
        public static global::view.ForwardChampionRound Read(global::view.ForwardChampionRound obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.ForwardChampionRound)protoReader.ReadInt32();
        public static void Write(global::view.ForwardChampionRound obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
