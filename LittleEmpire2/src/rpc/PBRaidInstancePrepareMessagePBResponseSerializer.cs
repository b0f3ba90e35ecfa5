/*
 * Sends PBRaidInstancePrepareMessage.PBResponse through ProtoFields for reading and writing; reads
 * build a new instance when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidInstancePrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRaidInstancePrepareMessagePBResponseSerializer
    {
        /// <summary>
        /// A freshly built PBResponse reaches ProtoFields.Read with a null playback, since that
        /// property has no initializer.
        /// </summary>
        public static global::rpc.PBRaidInstancePrepareMessage.PBResponse Read(global::rpc.PBRaidInstancePrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidInstancePrepareMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBRaidInstancePrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
