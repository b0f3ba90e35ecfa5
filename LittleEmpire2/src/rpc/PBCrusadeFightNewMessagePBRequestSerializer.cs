/*
 * Connects PBCrusadeFightNewMessage.PBRequest to ProtoFields. On Read a null obj becomes a new
 * PBRequest with its three lists already empty, and the ProtoFields.Read result is returned. Write
 * forwards obj unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFightNewMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeFightNewMessagePBRequestSerializer
    {
        public static global::rpc.PBCrusadeFightNewMessage.PBRequest Read(global::rpc.PBCrusadeFightNewMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFightNewMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadeFightNewMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
