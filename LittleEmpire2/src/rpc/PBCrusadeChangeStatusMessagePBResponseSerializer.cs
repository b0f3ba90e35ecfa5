/*
 * Bridges PBCrusadeChangeStatusMessage.PBResponse to ProtoFields in both directions. Read passes
 * obj through when present and a freshly constructed PBResponse when obj is null, then returns
 * what ProtoFields.Read returns. Write hands obj over as given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeChangeStatusMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeChangeStatusMessagePBResponseSerializer
    {
        public static global::rpc.PBCrusadeChangeStatusMessage.PBResponse Read(global::rpc.PBCrusadeChangeStatusMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeChangeStatusMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadeChangeStatusMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
