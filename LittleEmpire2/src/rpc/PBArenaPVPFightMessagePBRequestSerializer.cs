/*
 * Connects PBArenaPVPFightMessage.PBRequest to ProtoFields through a static Read and Write pair
 * that DataModelSerializer can call.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaPVPFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArenaPVPFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request with empty rune and skill lists before
        /// ProtoFields.Read is called.
        /// </summary>
        public static global::rpc.PBArenaPVPFightMessage.PBRequest Read(global::rpc.PBArenaPVPFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaPVPFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArenaPVPFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
