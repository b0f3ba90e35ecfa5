/*
 * Static pass-throughs that bind the ProtoFields helpers to the demotion request.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDemotionMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceDemotionMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new request before reading, so the returned value is never
        /// built from a null target.
        /// </summary>
        public static global::rpc.PBAllianceDemotionMessage.PBRequest Read(global::rpc.PBAllianceDemotionMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDemotionMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj unchanged; no default object is made here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDemotionMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
