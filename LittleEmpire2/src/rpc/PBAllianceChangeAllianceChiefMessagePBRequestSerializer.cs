/*
 * Reads and writes PBAllianceChangeAllianceChiefMessage.PBRequest, which holds the target user id,
 * through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceChangeAllianceChiefMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceChangeAllianceChiefMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest whose targetUserId is 0 before the helper
        /// reads into it.
        /// </summary>
        public static global::rpc.PBAllianceChangeAllianceChiefMessage.PBRequest Read(global::rpc.PBAllianceChangeAllianceChiefMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceChangeAllianceChiefMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to the helper exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceChangeAllianceChiefMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
