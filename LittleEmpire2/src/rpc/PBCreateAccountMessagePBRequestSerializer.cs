/*
 * Reads and writes PBCreateAccountMessage.PBRequest, which declares no fields, via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreateAccountMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCreateAccountMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a fresh PBRequest, and the value from ProtoFields.Read is
        /// returned.
        /// </summary>
        public static global::rpc.PBCreateAccountMessage.PBRequest Read(global::rpc.PBCreateAccountMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreateAccountMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBCreateAccountMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
