/*
 * Static pass-throughs that bind the ProtoFields helpers to the deny request and its list field.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDenyRequestMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceDenyRequestMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request, whose target list starts empty, before
        /// ProtoFields.Read runs; its return value is the result.
        /// </summary>
        public static global::rpc.PBAllianceDenyRequestMessage.PBRequest Read(global::rpc.PBAllianceDenyRequestMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDenyRequestMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as is, with no null replacement.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDenyRequestMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
