/*
 * Bridges PBCrusadeChangeStatusMessage.PBRequest to ProtoFields. Read substitutes a new PBRequest,
 * whose operation starts at 0, when obj is null, and returns the ProtoFields result. Write
 * forwards obj unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeChangeStatusMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeChangeStatusMessagePBRequestSerializer
    {
        public static global::rpc.PBCrusadeChangeStatusMessage.PBRequest Read(global::rpc.PBCrusadeChangeStatusMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeChangeStatusMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadeChangeStatusMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
