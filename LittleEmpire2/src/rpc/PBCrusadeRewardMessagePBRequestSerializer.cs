/*
 * Passes PBCrusadeRewardMessage.PBRequest, which maps no fields, to ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null a new, empty request is created first, so ProtoFields.Read always gets
        /// an instance.
        /// </summary>
        public static global::rpc.PBCrusadeRewardMessage.PBRequest Read(global::rpc.PBCrusadeRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeRewardMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadeRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
