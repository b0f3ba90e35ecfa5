/*
 * Bridges the buy envelope to ProtoFields with a null guard on read and none on write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemBuyMessage for DataModelSerializer.</summary>
    public static class PBItemBuyMessageSerializer
    {
        /// <summary>
        /// A null obj means starting from a new envelope.
        /// </summary>
        public static global::rpc.PBItemBuyMessage Read(global::rpc.PBItemBuyMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemBuyMessage(), protoReader);
        public static void Write(global::rpc.PBItemBuyMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
