/*
 * Static adapter that sends PBGetActivationCodeRewardMessage.PBRequest reads and writes to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivationCodeRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetActivationCodeRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest, whose actCode is already non-null, before
        /// ProtoFields.Read is called, and that call's result is returned.
        /// </summary>
        public static global::rpc.PBGetActivationCodeRewardMessage.PBRequest Read(global::rpc.PBGetActivationCodeRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivationCodeRewardMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBGetActivationCodeRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
