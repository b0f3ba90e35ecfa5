/*
 * Static reader and writer for the PBChargeSetInviteCodeMessage envelope, backed by ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeSetInviteCodeMessage for DataModelSerializer.</summary>
    public static class PBChargeSetInviteCodeMessageSerializer
    {
        /// <summary>
        /// For a null obj a new envelope is created first; ProtoFields.Read's return value is
        /// returned.
        /// </summary>
        public static global::rpc.PBChargeSetInviteCodeMessage Read(global::rpc.PBChargeSetInviteCodeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeSetInviteCodeMessage(), protoReader);
        /// <summary>
        /// Passes the envelope and writer through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBChargeSetInviteCodeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
