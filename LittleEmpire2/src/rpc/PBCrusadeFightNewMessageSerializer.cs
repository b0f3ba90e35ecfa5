/*
 * Moves the outer PBCrusadeFightNewMessage through ProtoFields. A null obj on Read is replaced by
 * a new message whose four parts start null. Write forwards obj directly.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFightNewMessage for DataModelSerializer.</summary>
    public static class PBCrusadeFightNewMessageSerializer
    {
        public static global::rpc.PBCrusadeFightNewMessage Read(global::rpc.PBCrusadeFightNewMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFightNewMessage(), protoReader);
        public static void Write(global::rpc.PBCrusadeFightNewMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
