/*
 * Static bridge that routes PBGetActivationCodeRewardMessage.PBResponse through ProtoFields for
 * reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivationCodeRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetActivationCodeRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// Null obj becomes a new PBResponse with an empty reward list, so ProtoFields.Read always
        /// has an instance and a non-null list to start from.
        /// </summary>
        public static global::rpc.PBGetActivationCodeRewardMessage.PBResponse Read(global::rpc.PBGetActivationCodeRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivationCodeRewardMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBGetActivationCodeRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
