/*
 * Delegates serialization of the outer misty reward envelope to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyGetRewardMessage for DataModelSerializer.</summary>
    public static class PBMistyGetRewardMessageSerializer
    {
        /// <summary>
        /// Replaces a null obj with a new envelope and returns what ProtoFields.Read gives back.
        /// </summary>
        public static global::rpc.PBMistyGetRewardMessage Read(global::rpc.PBMistyGetRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyGetRewardMessage(), protoReader);
        public static void Write(global::rpc.PBMistyGetRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
