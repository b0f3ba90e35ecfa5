/*
 * Hands PBGetConfMessage.PBResponse to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetConfMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetConfMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj leads to a new PBResponse being created. The object ProtoFields.Read returns
        /// is handed back.
        /// </summary>
        public static global::rpc.PBGetConfMessage.PBResponse Read(global::rpc.PBGetConfMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetConfMessage.PBResponse(), protoReader);
        /// <summary>
        /// Nothing is substituted here; obj is written as received.
        /// </summary>
        public static void Write(global::rpc.PBGetConfMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
