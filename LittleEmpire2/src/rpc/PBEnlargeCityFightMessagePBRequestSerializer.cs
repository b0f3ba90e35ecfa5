/*
 * Moves PBEnlargeCityFightMessage.PBRequest between an object and a protobuf stream, with
 * ProtoFields doing the field work in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeCityFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEnlargeCityFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so ProtoFields.Read always gets a target;
        /// whatever it returns is the result.
        /// </summary>
        public static global::rpc.PBEnlargeCityFightMessage.PBRequest Read(global::rpc.PBEnlargeCityFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeCityFightMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as given; unlike Read, a null is not replaced.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeCityFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
