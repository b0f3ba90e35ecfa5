/*
 * Static forwarder for the use response, whose reward list is handled by ProtoFields and not here.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemUseMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBItemUseMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new response, whose reward list starts empty.
        /// </summary>
        public static global::rpc.PBItemUseMessage.PBResponse Read(global::rpc.PBItemUseMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemUseMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBItemUseMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
