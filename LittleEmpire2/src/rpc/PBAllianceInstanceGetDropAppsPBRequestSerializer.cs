/*
 * Handles the request body that carries the instance id, delegating both directions to ProtoFields
 * and creating a new body on read when given null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropApps.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropAppsPBRequestSerializer
    {
        /// <summary>
        /// The null check runs before delegation, so a caller without an existing object still
        /// receives a populated PBRequest.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetDropApps.PBRequest Read(global::rpc.PBAllianceInstanceGetDropApps.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropApps.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetDropApps.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
