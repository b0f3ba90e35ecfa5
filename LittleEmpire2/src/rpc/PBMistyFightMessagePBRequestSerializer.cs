/*
 * Connects the misty fight request body to ProtoFields, creating a target instance for Read when
 * none is passed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request with inviteId 0, stage 0, type 0 and no playback.
        /// </summary>
        public static global::rpc.PBMistyFightMessage.PBRequest Read(global::rpc.PBMistyFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBMistyFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
