/*
 * Connects the misty fight response body to ProtoFields, creating an instance for Read when
 * needed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyFightMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, the target is a new response with an empty reward list and a null
        /// summary.
        /// </summary>
        public static global::rpc.PBMistyFightMessage.PBResponse Read(global::rpc.PBMistyFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBMistyFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
