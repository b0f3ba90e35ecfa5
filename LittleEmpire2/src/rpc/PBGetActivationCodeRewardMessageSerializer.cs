/*
 * Static adapter for reading and writing whole PBGetActivationCodeRewardMessage values through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivationCodeRewardMessage for DataModelSerializer.</summary>
    public static class PBGetActivationCodeRewardMessageSerializer
    {
        /// <summary>
        /// If obj is null a new message is created first, and whatever ProtoFields.Read returns is
        /// passed back to the caller.
        /// </summary>
        public static global::rpc.PBGetActivationCodeRewardMessage Read(global::rpc.PBGetActivationCodeRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivationCodeRewardMessage(), protoReader);
        public static void Write(global::rpc.PBGetActivationCodeRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
