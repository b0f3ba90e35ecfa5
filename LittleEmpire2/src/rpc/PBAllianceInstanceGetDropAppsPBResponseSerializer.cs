/*
 * Handles the field-less response body, delegating both directions to ProtoFields and building a
 * fresh body on read when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropApps.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropAppsPBResponseSerializer
    {
        /// <summary>
        /// With no declared fields, any content read can only end up in the body's extension slot.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetDropApps.PBResponse Read(global::rpc.PBAllianceInstanceGetDropApps.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropApps.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetDropApps.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
