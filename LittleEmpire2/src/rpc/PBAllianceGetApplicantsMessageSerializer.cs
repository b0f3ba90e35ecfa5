/*
 * Static pass-throughs that bind the ProtoFields helpers to the applicants envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetApplicantsMessage for DataModelSerializer.</summary>
    public static class PBAllianceGetApplicantsMessageSerializer
    {
        /// <summary>
        /// Substitutes a new envelope for null, then returns what ProtoFields.Read produces.
        /// </summary>
        public static global::rpc.PBAllianceGetApplicantsMessage Read(global::rpc.PBAllianceGetApplicantsMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetApplicantsMessage(), protoReader);
        /// <summary>
        /// Passes the envelope along as is, including any null members.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetApplicantsMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
