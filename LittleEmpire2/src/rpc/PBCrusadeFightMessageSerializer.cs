/*
 * Moves the outer PBCrusadeFightMessage through ProtoFields. On Read a null obj becomes a new
 * message whose four parts start null. Write passes obj straight on.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFightMessage for DataModelSerializer.</summary>
    public static class PBCrusadeFightMessageSerializer
    {
        public static global::rpc.PBCrusadeFightMessage Read(global::rpc.PBCrusadeFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFightMessage(), protoReader);
        public static void Write(global::rpc.PBCrusadeFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
