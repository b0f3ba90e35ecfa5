/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less applicants request.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetApplicantsMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceGetApplicantsMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request before reading, so ProtoFields.Read always gets an
        /// instance; its return value is the result.
        /// </summary>
        public static global::rpc.PBAllianceGetApplicantsMessage.PBRequest Read(global::rpc.PBAllianceGetApplicantsMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetApplicantsMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write, with no null replacement.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetApplicantsMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
