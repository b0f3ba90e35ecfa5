/*
 * Reads and writes the outer PBCrusadeChooseOpponentMessage via ProtoFields. A null obj on Read
 * becomes a new message whose four parts all start null. Write forwards obj directly.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeChooseOpponentMessage for DataModelSerializer.</summary>
    public static class PBCrusadeChooseOpponentMessageSerializer
    {
        public static global::rpc.PBCrusadeChooseOpponentMessage Read(global::rpc.PBCrusadeChooseOpponentMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeChooseOpponentMessage(), protoReader);
        public static void Write(global::rpc.PBCrusadeChooseOpponentMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
