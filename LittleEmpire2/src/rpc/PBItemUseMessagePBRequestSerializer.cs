/*
 * Delegates reading and writing of the use request to ProtoFields, adding a null guard on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemUseMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBItemUseMessagePBRequestSerializer
    {
        /// <summary>
        /// A caller with no existing request passes null and a newly created one is handed to the
        /// reader.
        /// </summary>
        public static global::rpc.PBItemUseMessage.PBRequest Read(global::rpc.PBItemUseMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemUseMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBItemUseMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
