/*
 * Converts PBAllianceGetInstanceListMessage.PBRequest to and from protobuf-net streams by
 * forwarding each call to the shared ProtoFields helper, adding only null handling on the read
 * side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetInstanceListMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceGetInstanceListMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest is built first, so callers may pass null; the value
        /// returned is whatever ProtoFields.Read gives back.
        /// </summary>
        public static global::rpc.PBAllianceGetInstanceListMessage.PBRequest Read(global::rpc.PBAllianceGetInstanceListMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetInstanceListMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write as given; unlike Read, nothing is created here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetInstanceListMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
