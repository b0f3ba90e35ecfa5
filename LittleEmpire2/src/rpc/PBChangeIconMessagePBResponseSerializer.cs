/*
 * Connects PBChangeIconMessage.PBResponse to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangeIconMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChangeIconMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new empty PBResponse before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBChangeIconMessage.PBResponse Read(global::rpc.PBChangeIconMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangeIconMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBChangeIconMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
