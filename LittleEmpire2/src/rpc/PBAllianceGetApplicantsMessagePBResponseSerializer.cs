/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less applicants response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetApplicantsMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceGetApplicantsMessagePBResponseSerializer
    {
        /// <summary>
        /// Replaces a null obj with a fresh response, so a read never begins without a target
        /// object.
        /// </summary>
        public static global::rpc.PBAllianceGetApplicantsMessage.PBResponse Read(global::rpc.PBAllianceGetApplicantsMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetApplicantsMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as received; nothing is created here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetApplicantsMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
