/*
 * Reads and writes PBCreateAccountMessage.PBResponse through ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreateAccountMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCreateAccountMessagePBResponseSerializer
    {
        /// <summary>
        /// Supplies a new PBResponse when obj is null, returning the result of ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBCreateAccountMessage.PBResponse Read(global::rpc.PBCreateAccountMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreateAccountMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as given, even when null.
        /// </summary>
        public static void Write(global::rpc.PBCreateAccountMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
