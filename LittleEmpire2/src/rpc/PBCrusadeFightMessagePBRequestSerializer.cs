/*
 * Passes PBCrusadeFightMessage.PBRequest to ProtoFields both ways. Read swaps a null obj for a
 * fresh PBRequest, so the call always has a target, and returns its result. Write forwards obj as
 * given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeFightMessagePBRequestSerializer
    {
        public static global::rpc.PBCrusadeFightMessage.PBRequest Read(global::rpc.PBCrusadeFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadeFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
