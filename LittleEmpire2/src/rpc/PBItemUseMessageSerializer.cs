/*
 * Connects the use envelope to ProtoFields with no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemUseMessage for DataModelSerializer.</summary>
    public static class PBItemUseMessageSerializer
    {
        /// <summary>
        /// Null input is replaced by a new envelope so the read has a target.
        /// </summary>
        public static global::rpc.PBItemUseMessage Read(global::rpc.PBItemUseMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemUseMessage(), protoReader);
        public static void Write(global::rpc.PBItemUseMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
