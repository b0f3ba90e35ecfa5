/*
 * Connects PBCrusadePrepareMessage.PBRequest to ProtoFields in both directions. Read replaces a
 * null obj with a new PBRequest before the call and returns its result. Write forwards obj
 * unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadePrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadePrepareMessagePBRequestSerializer
    {
        public static global::rpc.PBCrusadePrepareMessage.PBRequest Read(global::rpc.PBCrusadePrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadePrepareMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadePrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
